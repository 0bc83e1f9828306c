/*
 * Lets the user pick Windows accounts from Active Directory or from the local computer, and hands
 * them back as BGebruiker entries in Gebruiker. On construction, the current forest's domains plus
 * the local computer fill the domain combo box. A configured domain and group filter may then be
 * preselected and searched, and when IsRunningAsSaas is true with a configured group, the
 * selection controls are locked. Choosing a domain clears the lists; a group search fills the
 * group binding source shared by a grid and a list box, and selecting a group lists its enabled
 * user and nested group members in the user grid. OK turns the selected non-group rows into
 * account names and closes with DialogResult.OK. The chosen domain lives in m_Domain, and the last
 * searched domain text and filter live in m_domain and m_filter, which the handlers read and
 * reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using Microsoft.Extensions.Logging;
using Interop.ActiveDs;


namespace TalviNix.UI.Autorisatie
{
    public class BUsersDlg : BDialog
    {
        #region constants

        /// <summary>
        /// Slash that ToonGebruikers replaces with the \2f escape, because inside an LDAP ADsPath a
        /// raw slash would be read as a path separator rather than as part of the distinguished
        /// name.
        /// </summary>
        private const string c_ForwardSlash = "/";
        /// <summary>
        /// Name of the ADSI method that GetUsers invokes by late binding on each search result to
        /// enumerate its member objects.
        /// </summary>
        private const string c_Members = "Members";
        private const string c_user = "user";
        private const string c_group = "group";
        private const string c_userAccountControl = "userAccountControl";
        private const string c_displayName = "displayName";
        private const string c_sAMAccountName = "sAMAccountName";
        private const string c_domainDNS = "domainDNS";
        private const string c_name = "name";
        private const string c_distinguishedName = "distinguishedName";
        private const string c_objectclass = "objectclass";
        private const string c_WinNTComputer = "WinNT://{0},computer";
        private const string c_FullName = "FullName";
        private const string c_LDAP = "LDAP://";
        #endregion

        #region variables

        /// <summary>
        /// Holds the result collection of the last group search in GetGroups, which is enumerated
        /// right after the search into ADGroup items.
        /// </summary>
        private SearchResultCollection m_objSearchResults;
        /// <summary>
        /// Sort direction toggles for the login name and name columns: false means the next header
        /// click sorts ascending, and each click flips the flag after sorting.
        /// </summary>
        private bool m_LoginnaamGesorteerd;
        private bool m_naamGesorteerd;
        /// <summary>
        /// Domain text and filter text of the last group search; m_btnZoekGrp_Click only queries
        /// again when the current combo text or filter differs from these.
        /// </summary>
        private string m_filter;
        private string m_domain;
        /// <summary>
        /// Set in Dispose just before the components are disposed, so that selection events raised
        /// during teardown do not start directory queries.
        /// </summary>
        private bool _disposing;
        /// <summary>
        /// Currently selected domain entry, set by the combo box selection handler; GetGroups,
        /// ToonGebruikers and the OK handler read it to choose between LDAP and local-machine
        /// handling.
        /// </summary>
        private ADDomain m_Domain;
        private readonly ILogger<BUsersDlg> _logger = DependencyConfiguration.IoC.ResolveLogger<BUsersDlg>();
        #endregion

        #region properties

        /// <summary>
        /// Result of the dialog: filled by the OK handler with one entry per selected non-group
        /// row, and left unchanged when no row is selected.
        /// </summary>
        public List<BGebruiker> Gebruiker { get; set; }

        #endregion

        /// <summary>
        /// Order matters: the domain list must be bound before ControleerConfigFile can search its
        /// items, and the locking in FixedDomainAndGroup comes last so that the preselection can
        /// still drive the controls.
        /// </summary>
        public BUsersDlg()
        {
            InitializeComponent();
            List<ADDomain> listADDomain = GetDomainList();
            m_cbDomainen.DataSource = listADDomain;
            ControleerConfigFile();
            FixedDomainAndGroup();
        }

        #region local functions

        /// <summary>
        /// Preselects the domain whose DNS name matches the configured AdDomain (case-insensitive),
        /// fills in the configured group filter, and runs the group search. The filter is set only
        /// after the domain is selected, because the selection handler empties the filter box. An
        /// unknown domain shows a message but the search still runs. Nothing happens when no domain
        /// is configured.
        /// </summary>
        private void ControleerConfigFile()
        {
            try
            {
                string configDomain = _lanraVan.AdDomain.Value;
                string configGroup = _lanraVan.AdGroup.Value;

                if (!string.IsNullOrEmpty(configDomain))
                {
                    bool err = true;
                    foreach (ADDomain dom in m_cbDomainen.Items)
                    {
                        if (string.Compare(dom.DNName, configDomain, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            m_cbDomainen.SelectedItem = dom;
                            err = false;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(configGroup))
                    {
                        m_txtGroepen.Text = configGroup;
                    }

                    if (err)
                    {
                        MessageBox.Show($"{ProjectResources.TRA01501999118}{BStatics.c_Spatie}{configDomain}{BStatics.c_Spatie}{ProjectResources.TRA01501999119}");
                    }
                    // Runs the same search as the button; it only queries when the domain text or
                    // filter differs from the last search.
                    m_btnZoekGrp_Click(null, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ExceptionDlg(ProjectResources.TRA015019991118, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Only when IsRunningAsSaas is true and a group is configured, this disables the domain,
        /// filter, search and group list controls. The user then stays on what ControleerConfigFile
        /// selected and can only pick accounts from the user grid.
        /// </summary>
        private void FixedDomainAndGroup()
        {
            if (_lanraVan.IsRunningAsSaas.Value == false)
                return;
            if (string.IsNullOrEmpty(_lanraVan.AdGroup.Value))
                return;
            m_cbDomainen.Enabled = false;
            m_txtGroepen.Enabled = false;
            m_btnZoekGrp.Enabled = false;
            m_lbGroepen.Enabled = false;
        }

        private void ExceptionDlg(string melding, string messageTekst, string stackTrace)
        {
            using (BMenuExceptionDlg dlg = new BMenuExceptionDlg(melding, ProjectResources.TRA015019991110, messageTekst, stackTrace))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Escapes backslash, parentheses and NUL as hex escapes so the text can sit inside an LDAP
        /// filter. The backslash is replaced first; otherwise the backslashes added for the other
        /// characters would be escaped again. For example, a(b becomes a\28b.
        /// </summary>
        private static string EscapeLdapFilterWaarde(string waarde)
        {
            return waarde.Replace("\\", "\\5c").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Lists the members of the object at the given distinguished name. It returns null after
        /// showing an error dialog when binding, searching or reading fails, and an empty list with
        /// a message when the search finds nothing. Users whose userAccountControl lacks
        /// NORMAL_ACCOUNT or has ACCOUNTDISABLE are skipped. Objects without that attribute, such
        /// as groups, keep the -1 marker and are included.
        /// </summary>
        private IList<ADUser> GetUsers(string pad)
        {
            List<ADUser> users = new List<ADUser>();
            string ActivePad = c_LDAP + pad;
            DirectoryEntry de;
            SearchResultCollection colResults;

            try
            {
                de = new DirectoryEntry(ActivePad);
                // Forces the bind now, so that an unreachable or invalid path fails in this block
                // with its own message instead of later during the search.
                de.RefreshCache();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ExceptionDlg(ProjectResources.TRA015019991119, ex.Message, ex.StackTrace);
                return null;
            }
            try
            {
                // No filter is set, so the searcher uses its default filter and returns the bound
                // object and everything below it.
                DirectorySearcher dsDE = new DirectorySearcher(de)
                {
                    SearchScope = SearchScope.Subtree
                };
                colResults = dsDE.FindAll();
            }
            catch (System.Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ExceptionDlg(ProjectResources.TRA015019991120, ex.Message, ex.StackTrace);
                return null;
            }
            try
            {
                if (colResults.Count == 0)
                {
                    MessageBox.Show(ProjectResources.TRA015019991111);
                    return users;
                }

                foreach (SearchResult srEntry in colResults)
                {
                    System.DirectoryServices.DirectoryEntry directoryEntry1 = srEntry.GetDirectoryEntry();
                    object objLDAPMembers;
                    objLDAPMembers = directoryEntry1.Invoke(c_Members);

                    if (objLDAPMembers != null)
                    {
                        foreach (object objMember in (IEnumerable)objLDAPMembers)
                        {
                            // Wraps each ADSI member object returned by the Members call so that
                            // its schema class and properties can be read.
                            DirectoryEntry directoryEntry2 = new DirectoryEntry(objMember);

                            if (directoryEntry2 != null)
                            {
                                if (directoryEntry2.SchemaClassName.Equals(c_user, StringComparison.OrdinalIgnoreCase)
                                    || directoryEntry2.SchemaClassName.Equals(c_group, StringComparison.OrdinalIgnoreCase))
                                {
                                    int? UserFlags = -1;

                                    if (directoryEntry2.Properties[c_userAccountControl].Value != null)
                                    {
                                        UserFlags = (int)directoryEntry2.Properties[c_userAccountControl].Value;
                                    }

                                    // Worked example: 512 has NORMAL_ACCOUNT set and
                                    // ACCOUNTDISABLE clear, so the account is kept; 514 (512 plus
                                    // 2) is disabled and skipped; 4096 lacks NORMAL_ACCOUNT and is
                                    // skipped.
                                    if ((UserFlags != -1) &&
                                       (((UserFlags & (int)EUserAccountControl.NORMAL_ACCOUNT) == 0) || ((UserFlags & (int)EUserAccountControl.ACCOUNTDISABLE) != 0)))
                                    {
                                        continue;
                                    }
                                    ADUser user = new ADUser
                                    {
                                        Naam = (directoryEntry2.Properties[c_displayName].Value == null) ? string.Empty : directoryEntry2.Properties[c_displayName].Value?.ToString() ?? string.Empty,
                                        LogingNaam = (directoryEntry2.Properties[c_sAMAccountName].Value == null) ? string.Empty : directoryEntry2.Properties[c_sAMAccountName].Value?.ToString() ?? string.Empty,
                                        Image = m_BUsersDlgImageList.Images[0],
                                        Isgroep = false
                                    };

                                    // Walks up the parent chain to the domainDNS object, so that
                                    // DnNaam holds the name of the domain containing the member
                                    // rather than its container.
                                    DirectoryEntry directoryEntry3 = directoryEntry2.Parent;

                                    while (directoryEntry3.SchemaClassName != c_domainDNS)
                                    {
                                        directoryEntry3 = directoryEntry3.Parent;
                                    }
                                    user.DnNaam = directoryEntry3.Properties[c_name].Value?.ToString() ?? string.Empty;
                                    user.LdapPad = (directoryEntry2.Properties[c_distinguishedName].Value == null) ? string.Empty : directoryEntry2.Properties[c_distinguishedName].Value?.ToString() ?? string.Empty;

                                    // objectclass holds every class in the object's hierarchy;
                                    // when group is among them, the row gets the group icon and
                                    // Isgroep is set, which later enables drill-down and excludes
                                    // it from the OK result.
                                    object[] classes = (object[])directoryEntry2.Properties[c_objectclass].Value;
                                    foreach (string str in classes ?? Array.Empty<string>())
                                    {
                                        if (str == c_group)
                                        {
                                            user.Image = m_BUsersDlgImageList.Images[1];
                                            user.Isgroep = true;
                                        }
                                    }

                                    users.Add(user);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ExceptionDlg(ProjectResources.TRA015019991112, ex.Message, ex.StackTrace);
                return null;
            }
            return users;
        }

        /// <summary>
        /// Builds the combo box entries: one per domain of the current forest, with Name from the
        /// domain object's name attribute, DNName from its DNS name and LdapPad from its LDAP path,
        /// then one entry for this computer through the WinNT provider. A domain that cannot be
        /// read is reported and skipped. Any other failure returns null, which leaves the combo box
        /// without items.
        /// </summary>
        private List<ADDomain> GetDomainList()
        {
            List<ADDomain> users = new List<ADDomain>();

            try
            {
                using (new BZandloper())
                {
                    foreach (Domain dom in System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().Domains)
                    {
                        ADDomain domain = null;

                        try
                        {
                            domain = new ADDomain
                            {
                                Name = dom.GetDirectoryEntry().Properties[c_name].Value.ToString(),
                                DNName = dom.Name,
                                LocalMachine = false,
                                LdapPad = dom.GetDirectoryEntry().Path
                            };
                        }
                        catch (Exception ex)
                        {
                            _logger.LogExceptionWithMessage(ex);
                            ExceptionDlg(ProjectResources.TRA015019991113 + BStatics.c_Spatie + dom.Name, ex.Message, ex.StackTrace);
                        }
                        if (domain != null)
                        {
                            users.Add(domain);
                        }
                    }
                    using (var entry = new DirectoryEntry(string.Format(c_WinNTComputer, Environment.MachineName)))
                    {
                        users.Add(new ADDomain
                        {
                            Name = (string)entry.Properties[c_name].Value.ToString().ToUpper(),
                            LocalMachine = true,
                            LdapPad = entry.Path
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ExceptionDlg(ProjectResources.TRA015019991114 + BStatics.c_Spatie, ex.Message, ex.StackTrace);
                return null;
            }
            return users;
        }

        /// <summary>
        /// Searches the selected domain for groups whose common name contains the filter, or for
        /// all groups when the filter is empty. For example, the filter fin gives
        /// (&amp;(objectClass=group)(CN=*fin*)). It returns null after a message when nothing
        /// matches or a query fails, and an empty list for the local computer. Expects m_Domain to
        /// have been set by the domain selection handler.
        /// </summary>
        private List<ADGroup> GetGroups()
        {
            List<ADGroup> groups = new List<ADGroup>();

            using (new BZandloper())
            {
                if (!m_Domain.LocalMachine)
                {
                    try
                    {
                        Domain domain = Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, m_Domain.DNName));

                        string filter;
                        if (!string.IsNullOrEmpty(m_filter))
                        {
                            filter = "(&(objectClass=group)(CN=*" + EscapeLdapFilterWaarde(m_filter) + "*))";
                        }
                        else
                        {
                            filter = "(&(objectClass=group))";
                        }

                        DirectorySearcher dsGroups = new DirectorySearcher(domain.GetDirectoryEntry())
                        {
                            Filter = filter,
                            SearchScope = SearchScope.Subtree
                        };

                        using (dsGroups)
                        {
                            // A page size turns on paged searching, so results beyond the server's
                            // per-query limit are still returned, 1000 entries per page.
                            dsGroups.PageSize = 1000;

                            m_objSearchResults = dsGroups.FindAll();
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogExceptionWithMessage(ex);
                        ExceptionDlg(ProjectResources.TRA015019991115, ex.Message, ex.StackTrace);
                        return null;
                    }
                    try
                    {
                        if (m_objSearchResults.Count == 0)
                        {
                            MessageBox.Show(ProjectResources.TRA015019991116);
                            return null;
                        }
                        else
                        {
                            foreach (System.DirectoryServices.SearchResult resultGroup in m_objSearchResults)
                            {
                                ADGroup group = new ADGroup();
                                System.DirectoryServices.DirectoryEntry groupEntry = resultGroup.GetDirectoryEntry();
                                group.Name = groupEntry.Properties[c_name].Value.ToString() != null ? groupEntry.Properties[c_name].Value.ToString() : string.Empty;
                                group.LdapPad = groupEntry.Properties[c_distinguishedName].Value.ToString() != null ? groupEntry.Properties[c_distinguishedName].Value.ToString() : string.Empty;
                                groups.Add(group);
                            }
                            return groups;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogExceptionWithMessage(ex);
                        ExceptionDlg(ProjectResources.TRA015019991117, ex.Message, ex.StackTrace);
                        return null;
                    }
                }
                return groups;
            }
        }

        /// <summary>
        /// Fills the user grid. A valid rowIndex takes the distinguished name from that user grid
        /// row, a nested group being drilled into; -1 takes it from the group selected in the list
        /// box. For the local computer it instead enumerates the computer's children and lists
        /// those of class user, using their FullName and account name. Nothing is loaded when a
        /// domain is selected but neither a row nor a group is available.
        /// </summary>
        private void ToonGebruikers(int rowIndex)
        {
            #region m_Domain == null
            if (m_Domain == null || !m_Domain.LocalMachine)
            {
                if (rowIndex >= 0 && rowIndex < bUsersDlg_UserDataGridView.Rows.Count)
                {
                    using (new BZandloper())
                    {
                        string pad = ((BUsersDlg.ADUser)bUsersDlg_UserDataGridView.Rows[rowIndex].DataBoundItem).LdapPad;
                        if (pad.IndexOf(c_ForwardSlash) >= 0)
                        {
                            while (pad.IndexOf(c_ForwardSlash) >= 0)
                            {
                                pad = pad.Replace(c_ForwardSlash, @"\2f");
                            }
                        }
                        bUsersDlg_UserBindingSource.DataSource = GetUsers(pad);
                    }
                }
                else
                {
                    using (new BZandloper())
                    {
                        if (m_lbGroepen.SelectedValue != null)
                        {
                            string pad = m_lbGroepen.SelectedValue.ToString() ?? string.Empty;
                            if (pad.IndexOf(c_ForwardSlash) >= 0)
                            {
                                while (pad.IndexOf(c_ForwardSlash) >= 0)
                                {
                                    pad = pad.Replace(c_ForwardSlash, @"\2f");
                                }
                            }
                            bUsersDlg_UserBindingSource.DataSource = GetUsers(pad);
                        }
                    }
                }
            }
            #endregion
            else if (m_Domain != null && m_Domain.LocalMachine)
            {
                List<ADUser> users = new List<ADUser>();
                System.DirectoryServices.DirectoryEntry localMachine = new System.DirectoryServices.DirectoryEntry(m_Domain.LdapPad);
                localMachine.RefreshCache();
                #region get local users
                foreach (System.DirectoryServices.DirectoryEntry child in localMachine.Children)
                {
                    if (child.SchemaClassName.Equals(c_user, StringComparison.OrdinalIgnoreCase))
                    {
                        ADUser user = new ADUser
                        {
                            Naam = child.Properties[c_FullName].Value.ToString(),
                            LogingNaam = child.Name,
                            Image = m_BUsersDlgImageList.Images[0],
                            Isgroep = false
                        };

                        users.Add(user);
                    }
                }
                #endregion
                bUsersDlg_UserBindingSource.DataSource = users;
            }
        }

        /// <summary>
        /// Comparison for List.Sort on the login name column: ascending while m_LoginnaamGesorteerd
        /// is false, descending otherwise. The header handler flips the flag after each sort, so
        /// clicks alternate the order.
        /// </summary>
        public int CompareUsersByLoginNaam(ADUser x, ADUser y)
        {
            if (!m_LoginnaamGesorteerd)
            {
                return x.LogingNaam.CompareTo(y.LogingNaam);
            }
            return y.LogingNaam.CompareTo(x.LogingNaam);
        }

        public int CompareGebruikerByLoginNaam(BGebruiker x, BGebruiker y)
        {
            return x._Naam.CompareTo(y._Naam);
        }

        public int CompareGebruikeNaam(BGebruiker x, BGebruiker y)
        {
            return x._Omschrijving.CompareTo(y._Omschrijving);
        }

        /// <summary>
        /// Same toggling comparison as CompareUsersByLoginNaam, but on the display name and driven
        /// by m_naamGesorteerd.
        /// </summary>
        public int CompareUsersByNaam(ADUser x, ADUser y)
        {
            if (!m_naamGesorteerd)
            {
                return x.Naam.CompareTo(y.Naam);
            }
            return y.Naam.CompareTo(x.Naam);
        }

        #endregion

        #region events

        /// <summary>
        /// Sorts the bound user list in place when a header is clicked. Index 1 is the LogingNaam
        /// column and index 2 the Naam column, following the column order set in
        /// InitializeComponent. Reassigning the data source makes the grid show the new order.
        /// Clicks on other columns only refresh the grid.
        /// </summary>
        private void bUsersDlg_UserDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            List<ADUser> data = bUsersDlg_UserBindingSource.DataSource as List<ADUser>;
            switch (e.ColumnIndex)
            {
                case 1:         //loginnaam
                {
                    if (data != null)
                    {
                        data.Sort(CompareUsersByLoginNaam);
                    }
                    bUsersDlg_UserBindingSource.DataSource = data;
                    m_LoginnaamGesorteerd = !m_LoginnaamGesorteerd;
                    break;
                }
                case 2:         //naam
                {
                    if (data != null)
                    {
                        data.Sort(CompareUsersByNaam);
                    }
                    bUsersDlg_UserBindingSource.DataSource = data;
                    m_naamGesorteerd = !m_naamGesorteerd;
                    break;
                }
            }
            bUsersDlg_UserDataGridView.Refresh();
        }

        /// <summary>
        /// Runs a group search only when the domain text or filter changed since the last search,
        /// so pressing Enter or clicking again with the same input does no query. Both lists are
        /// cleared first; the groups are then sorted by name through ADGroup.CompareTo. When
        /// GetGroups returns null, the group list stays empty.
        /// </summary>
        private void m_btnZoekGrp_Click(object sender, EventArgs e)
        {
            if (m_cbDomainen.Text != m_domain || m_txtGroepen.Text != m_filter)
            {
                m_domain = m_cbDomainen.Text;
                m_filter = m_txtGroepen.Text;
                if (bUsersDlg_UserBindingSource != null)
                {
                    bUsersDlg_UserBindingSource.DataSource = null;
                    bUsersDlg_GroupBindingSource.DataSource = null;
                }
                this.SuspendLayout();
                List<ADGroup> groups = GetGroups();
                if (groups != null)
                {
                    groups.Sort();
                    bUsersDlg_GroupBindingSource.DataSource = groups;
                }
                this.ResumeLayout();
            }
        }

        private void m_btnAnnuleer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_btnToevoegen_Click(object sender, EventArgs e)
        {
            if (bUsersDlg_UserDataGridView.SelectedRows.Count > 0)
            {
                Gebruiker = new List<BGebruiker>();
                foreach (DataGridViewRow row in bUsersDlg_UserDataGridView.SelectedRows)
                {
                    BUsersDlg.ADUser item = row.DataBoundItem as BUsersDlg.ADUser;

                    if (item != null && !item.Isgroep)
                    {
                        if (!m_Domain.LocalMachine)
                        {
                            if ((m_Domain.Name == m_cbDomainen.Text) && (!string.IsNullOrEmpty(m_Domain.DNName)))
                            {
                                #region NameTranslateFormat ADS_NAME_TYPE_1779;
                                int ADS_NAME_TYPE_NT4 = 3;
                                int ADS_NAME_TYPE_1779 = 1;
                                Interop.ActiveDs.NameTranslateClass nt = new Interop.ActiveDs.NameTranslateClass();
                                nt.Set(ADS_NAME_TYPE_1779, item.LdapPad);

                                string mystrOutPut = nt.Get(ADS_NAME_TYPE_NT4);

                                Gebruiker.Add(new BGebruiker(mystrOutPut, item.Naam));
                                #endregion
                            }
                            else
                            {
                                string gebruiker = (string)m_cbDomainen.Text.ToUpper() + "\\" + item.LogingNaam;
                                Gebruiker.Add(new BGebruiker(gebruiker, item.Naam));
                            }
                        }
                        else
                        {
                            Gebruiker.Add(new BGebruiker(item.LogingNaam, item.Naam));
                        }
                    }
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Column 3 is the Isgroep check box column, so only clicks on rows marked as groups drill
        /// down and replace the user list with that group's members. Header clicks, which have row
        /// index -1, are ignored.
        /// </summary>
        private void bUsersDlg_UserDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                using (new BZandloper())
                {
                    if ((bool)bUsersDlg_UserDataGridView.Rows[e.RowIndex].Cells[3].Value)
                    {
                        ToonGebruikers(e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Resets everything tied to the previous domain: both lists, the user rows, and the filter
        /// text together with m_filter. m_domain is kept, so the next search still sees a change.
        /// The local computer has no groups, so group searching is disabled and its users are
        /// listed at once.
        /// </summary>
        private void m_cbDomainen_SelectedIndexChanged(object sender, EventArgs e)
        {
            bUsersDlg_GroupBindingSource.DataSource = null;
            bUsersDlg_UserBindingSource.DataSource = null;
            bUsersDlg_GroupBindingSource.DataSource = null;
            bUsersDlg_UserDataGridView.Rows.Clear();
            m_txtGroepen.Text = m_filter = string.Empty;
            if (m_cbDomainen.SelectedItem != null)
            {
                this.m_Domain = (ADDomain)m_cbDomainen.SelectedItem;
                if (((ADDomain)m_cbDomainen.SelectedItem).LocalMachine)
                {
                    m_txtGroepen.Enabled = false;
                    m_txtGroepen.Enabled = false;
                    m_btnZoekGrp.Enabled = false;
                    ToonGebruikers(-1);
                }
                else
                {
                    m_txtGroepen.Enabled = true;
                    m_txtGroepen.Enabled = true;
                    m_btnZoekGrp.Enabled = true;
                }
            }
            else
            {
                this.m_Domain = null;
            }
        }

        /// <summary>
        /// Enter in the filter box runs the same search as the search button.
        /// </summary>
        private void m_txtGroepen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                m_btnZoekGrp_Click(sender, e);
            }
        }

        /// <summary>
        /// Shared handler for selection changes in both the group grid and the group list box; it
        /// reloads the user list for the selected group unless the form is being disposed.
        /// </summary>
        private void bUsersDlg_GroupDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (_disposing)
            {
                return;
            }
            ToonGebruikers(-1);
        }

        private void Nieuw_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region ADGroupAndUser Class

        #region class ADUser

        /// <summary>
        /// Row model of the user grid, whose columns bind to Image, LogingNaam, Naam, Isgroep and
        /// DnNaam by property name. LdapPad holds the distinguished name, used for drill-down and
        /// name translation.
        /// </summary>
        public class ADUser
        {
            public string Naam { get; set; }
            public string LogingNaam { get; set; }
            public Image Image { get; set; }
            public bool Isgroep { get; set; }
            public string DnNaam { get; set; }
            public string LdapPad { get; set; }
        }
        #endregion

        #region class ADGroup

        /// <summary>
        /// Item of the group search. The group list box shows Name and uses LdapPad as its value,
        /// so SelectedValue is the distinguished name that ToonGebruikers passes to GetUsers.
        /// CompareTo orders by Name for groups.Sort.
        /// </summary>
        public class ADGroup : IComparable<ADGroup>
        {
            public string Name { get; set; }
            public string LdapPad { get; set; }

            public int CompareTo(ADGroup other)
            {
                return Name.CompareTo(other.Name);
            }
        }
        #endregion

        /// <summary>
        /// Combo box entry. Name is displayed and compared with the combo text on OK; DNName is the
        /// DNS name used for Domain.GetDomain and the configuration match; LdapPad is the combo
        /// value; LocalMachine switches to WinNT-based local account handling.
        /// </summary>
        public class ADDomain
        {
            public string Name { get; set; }
            public string DNName { get; set; }
            public bool LocalMachine { get; set; }
            public string LdapPad { get; set; }
        }

        /// <summary>
        /// Bit flags of the userAccountControl attribute; GetUsers tests only NORMAL_ACCOUNT and
        /// ACCOUNTDISABLE to keep enabled normal accounts.
        /// </summary>
        [FlagsAttribute]
        private enum EUserAccountControl : int
        {
            SCRIPT = 0x0001,
            // 1
            ACCOUNTDISABLE = 0x0002,
            // 2
            HOMEDIR_REQUIRED = 0x0008,
            // 8
            LOCKOUT = 0x0010,
            // 16
            PASSWD_NTREQD = 0x0020,
            // 32
            PASSED_CANT_CHANGE = 0x0040,
            // 64
            ENCRYPTED_TEXT_PWD_ALLOWED = 0x0080,
            // 128
            TEMP_DUPLICATE_ACCOUNT = 0x0100,
            // 256
            NORMAL_ACCOUNT = 0x0200,
            // 512
            INTERDOMAIN_TRUST_ACCOUNT = 0x0800,
            // 2048
            WORKSTATION_TRUST_ACCOUNT = 0x1000,
            // 4096
            SERVER_TRUST_ACCOUNT = 0x2000,
            // 8192
            DONT_EXPIRE_PASSWORD = 0x10000,
            // 65536
            MNS_LOGON_ACCOUNT = 0x20000,
            // 131072
            SMARCARD_REQUIRED = 0x40000,
            // 262144
            TRUSTED_FOR_DELEGATION = 0x80000,
            // 524288
            NOT_DELEGATED = 0x100000,
            // 1048576
            USE_DES_KEY_ONLY = 0x200000,
            // 2097152
            DONT_REQ_PREAUTH = 0x400000,
            // 4194304
            PASSWORD_EXPIRED = 0x800000,
            // 8388608
            TRUSTED_TO_AUTH_FOR_DELEGATION = 0x1000000,
            // 16777216
            PARTIAL_SECRETS_ACCOUNT = 0x04000000 // 67108864
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_btnAnnuleer;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_btnZoekGrp;
        private System.Windows.Forms.TextBox m_txtGroepen;
        private System.Windows.Forms.ComboBox m_cbDomainen;
        private System.Windows.Forms.DataGridView bUsersDlg_GroupDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// User grid whose column order (image, login name, name, Isgroep, domain name) fixes the
        /// indices 1, 2 and 3 used by the header and cell click handlers.
        /// </summary>
        private System.Windows.Forms.DataGridView bUsersDlg_UserDataGridView;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Image 0 is the single-user icon and image 1 the group icon; GetUsers picks between them
        /// by object class.
        /// </summary>
        public System.Windows.Forms.ImageList m_BUsersDlgImageList;
        /// <summary>
        /// Shared by the group grid and the group list box, so clearing or replacing its data
        /// source updates both at once.
        /// </summary>
        public System.Windows.Forms.BindingSource bUsersDlg_GroupBindingSource;
        public System.Windows.Forms.BindingSource bUsersDlg_UserBindingSource;
        private System.Windows.Forms.BindingSource aDDomainBindingSource;
        private System.Windows.Forms.ListBox m_lbGroepen;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// _disposing is raised only in the managed path with existing components, and before they
        /// are disposed, so selection events fired while the binding sources are torn down are
        /// ignored.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                _disposing = true;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: binds the combo box and list box to the domain and group binding
        /// sources with Name as display and LdapPad as value. It routes the OK button to
        /// m_btnToevoegen_Click and wires the list box's SelectedIndexChanged to the same handler
        /// as the group grid's SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BUsersDlg));
            this.m_btnAnnuleer = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_BUsersDlgImageList = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnZoekGrp = new System.Windows.Forms.Button();
            this.m_txtGroepen = new System.Windows.Forms.TextBox();
            this.m_cbDomainen = new System.Windows.Forms.ComboBox();
            this.aDDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bUsersDlg_GroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bUsersDlg_GroupDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bUsersDlg_UserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bUsersDlg_UserDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.m_lbGroepen = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aDDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_GroupDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_UserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_UserDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnAnnuleer
            // 
            this.m_btnAnnuleer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btnAnnuleer, "m_btnAnnuleer");
            this.m_btnAnnuleer.Name = "m_btnAnnuleer";
            this.m_btnAnnuleer.UseVisualStyleBackColor = true;
            this.m_btnAnnuleer.Click += new System.EventHandler(this.m_btnAnnuleer_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnToevoegen_Click);
            // 
            // m_BUsersDlgImageList
            // 
            this.m_BUsersDlgImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_BUsersDlgImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_BUsersDlgImageList.ImageStream")));
            this.m_BUsersDlgImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_BUsersDlgImageList.Images.SetKeyName(0, "user.png");
            this.m_BUsersDlgImageList.Images.SetKeyName(1, "users.png");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_btnZoekGrp
            // 
            resources.ApplyResources(this.m_btnZoekGrp, "m_btnZoekGrp");
            this.m_btnZoekGrp.Name = "m_btnZoekGrp";
            this.m_btnZoekGrp.UseVisualStyleBackColor = true;
            this.m_btnZoekGrp.Click += new System.EventHandler(this.m_btnZoekGrp_Click);
            // 
            // m_txtGroepen
            // 
            resources.ApplyResources(this.m_txtGroepen, "m_txtGroepen");
            this.m_txtGroepen.Name = "m_txtGroepen";
            this.m_txtGroepen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtGroepen_KeyDown);
            // 
            // m_cbDomainen
            // 
            this.m_cbDomainen.DataSource = this.aDDomainBindingSource;
            this.m_cbDomainen.DisplayMember = "Name";
            this.m_cbDomainen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbDomainen.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbDomainen, "m_cbDomainen");
            this.m_cbDomainen.Name = "m_cbDomainen";
            this.m_cbDomainen.ValueMember = "LdapPad";
            this.m_cbDomainen.SelectedIndexChanged += new System.EventHandler(this.m_cbDomainen_SelectedIndexChanged);
            // 
            // aDDomainBindingSource
            // 
            this.aDDomainBindingSource.DataSource = typeof(BUsersDlg.ADDomain);
            // 
            // bUsersDlg_GroupBindingSource
            // 
            this.bUsersDlg_GroupBindingSource.DataSource = typeof(BUsersDlg.ADGroup);
            // 
            // bUsersDlg_GroupDataGridView
            // 
            this.bUsersDlg_GroupDataGridView.AllowUserToAddRows = false;
            this.bUsersDlg_GroupDataGridView.AllowUserToDeleteRows = false;
            this.bUsersDlg_GroupDataGridView.AllowUserToResizeRows = false;
            this.bUsersDlg_GroupDataGridView.AutoGenerateColumns = false;
            this.bUsersDlg_GroupDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.bUsersDlg_GroupDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.bUsersDlg_GroupDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bUsersDlg_GroupDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.bUsersDlg_GroupDataGridView.DataSource = this.bUsersDlg_GroupBindingSource;
            resources.ApplyResources(this.bUsersDlg_GroupDataGridView, "bUsersDlg_GroupDataGridView");
            this.bUsersDlg_GroupDataGridView.MultiSelect = false;
            this.bUsersDlg_GroupDataGridView.Name = "bUsersDlg_GroupDataGridView";
            this.bUsersDlg_GroupDataGridView.ReadOnly = true;
            this.bUsersDlg_GroupDataGridView.RowHeadersVisible = false;
            this.bUsersDlg_GroupDataGridView.RowTemplate.Height = 15;
            this.bUsersDlg_GroupDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bUsersDlg_GroupDataGridView.SelectionChanged += new System.EventHandler(this.bUsersDlg_GroupDataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bUsersDlg_UserBindingSource
            // 
            this.bUsersDlg_UserBindingSource.DataSource = typeof(BUsersDlg.ADUser);
            // 
            // bUsersDlg_UserDataGridView
            // 
            this.bUsersDlg_UserDataGridView.AllowUserToAddRows = false;
            this.bUsersDlg_UserDataGridView.AllowUserToDeleteRows = false;
            this.bUsersDlg_UserDataGridView.AllowUserToResizeRows = false;
            this.bUsersDlg_UserDataGridView.AutoGenerateColumns = false;
            this.bUsersDlg_UserDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.bUsersDlg_UserDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.bUsersDlg_UserDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bUsersDlg_UserDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn5});
            this.bUsersDlg_UserDataGridView.DataSource = this.bUsersDlg_UserBindingSource;
            resources.ApplyResources(this.bUsersDlg_UserDataGridView, "bUsersDlg_UserDataGridView");
            this.bUsersDlg_UserDataGridView.Name = "bUsersDlg_UserDataGridView";
            this.bUsersDlg_UserDataGridView.ReadOnly = true;
            this.bUsersDlg_UserDataGridView.RowHeadersVisible = false;
            this.bUsersDlg_UserDataGridView.RowTemplate.Height = 15;
            this.bUsersDlg_UserDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bUsersDlg_UserDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.bUsersDlg_UserDataGridView_CellContentClick);
            this.bUsersDlg_UserDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.bUsersDlg_UserDataGridView_ColumnHeaderMouseClick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "Image";
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "LogingNaam";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Naam";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Isgroep";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "DnNaam";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_lbGroepen
            // 
            this.m_lbGroepen.DataSource = this.bUsersDlg_GroupBindingSource;
            this.m_lbGroepen.DisplayMember = "Name";
            this.m_lbGroepen.FormattingEnabled = true;
            resources.ApplyResources(this.m_lbGroepen, "m_lbGroepen");
            this.m_lbGroepen.Name = "m_lbGroepen";
            this.m_lbGroepen.ValueMember = "LdapPad";
            this.m_lbGroepen.SelectedIndexChanged += new System.EventHandler(this.bUsersDlg_GroupDataGridView_SelectionChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BUsersDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnAnnuleer;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lbGroepen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bUsersDlg_UserDataGridView);
            this.Controls.Add(this.bUsersDlg_GroupDataGridView);
            this.Controls.Add(this.m_cbDomainen);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_btnZoekGrp);
            this.Controls.Add(this.m_txtGroepen);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnAnnuleer);
            this.Name = "BUsersDlg";
            ((System.ComponentModel.ISupportInitialize)(this.aDDomainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_GroupDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_UserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bUsersDlg_UserDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
