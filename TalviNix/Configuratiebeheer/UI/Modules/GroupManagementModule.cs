/*
 * Configuration module with two tabs, one for groups and one for users, both backed by the shared
 * group management service. The module refreshes the users tab whenever it is selected and saves
 * all pending group and user changes when the form closes. The module link opens a web page whose
 * host is derived from the identity provider domain.
 */
namespace TalviNix.Configuratiebeheer.UI.Modules
{
    using System;
    using System.Windows.Forms;
    using Ixtavo.Configuratiebeheer;
    using Ixtavo.Configuratiebeheer.Properties;
    using Ixtavo.Configuratiebeheer.UI.Controls;
    using Ixtavo.Configuratiebeheer.UI.Modules;
    using TalviNix.Configuratiebeheer.UI.Controls;
    using Infragistics.Win.UltraWinTabControl;
    using DependencyConfiguration = TalviNix.DependencyConfiguration;
    using TalviNix.Configuratie.Interfaces;

    public sealed class GroupManagementModule : ConfiguratieModuleBase
    {
        readonly IIdentityProviderConfiguration _identityProviderConfiguration = DependencyConfiguration.IoC.Resolve<IIdentityProviderConfiguration>();
        readonly IGroupManagementService _groupManagementService = DependencyConfiguration.IoC.Resolve<IGroupManagementService>();

        public override string Key => "groupmanagement";

        public override string Naam => Ixtavo.Configuratiebeheer.Properties.Resources.GroupManagementName;
        public override string Titel => Ixtavo.Configuratiebeheer.Properties.Resources.GroupManagementTitle;
        public override string Omschrijving => Ixtavo.Configuratiebeheer.Properties.Resources.GroupManagementDescription;

        public override string ImageSmallResourceName => "Ixtavo.Configuratiebeheer.Resources.groupsettings 16x16.png";
        public override string ImageLargeResourceName => "Ixtavo.Configuratiebeheer.Resources.groupsettings 32x32.png";

        public override bool HeeftLink => true;
        public override string Link => "Mijn IXTAVO";

        /// <summary>
        /// The tab keys come from the resource strings, and OnSelectedTabChanged looks up the users
        /// tab by the same key.
        /// </summary>
        public GroupManagementModule()
        {
            Controls.Add(Resources.Groups, new GroupManagementControl());
            Controls.Add(Resources.Users, new UserGroupManagementControl());
        }

        public override void LinkClicked()
        {
            // Replaces every "login" in the domain with "mijn" and falls back to a fixed host when
            // the domain value is null. Shell execute opens the address in the default browser.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = $"https://{(_identityProviderConfiguration.Domain.Value ?? "mijn.ixtavo.example").Replace("login", "mijn")}",
                UseShellExecute = true
            });
        }

        public override void OnSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Other tabs are ignored. For the users tab, the data source is rebuilt each time so
            // it shows group changes made on the groups tab.
            if (e.Tab.Key != Resources.Users) return;
            ((UserGroupManagementControl)Controls[Resources.Users]).UpdateDataSource();
        }

        public override void OnFormClosing(Form parent)
        {
            // Saves before the base closing logic runs, so changes are written even if that logic
            // ends the module.
            _groupManagementService.SaveChanges();
            base.OnFormClosing(parent);
        }
    }
}
