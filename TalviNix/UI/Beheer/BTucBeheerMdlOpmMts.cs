/*
 * Specialises the management panel for models and measurement states of a document. In
 * DocMeetstaatModel mode it sets its title and fills its container. In that mode it also filters
 * the measurement-state list by the model selected in the model list, and opens a chosen
 * measurement state in the active reference child window. It refreshes itself when the document's
 * measurement-state version has changed since the last refresh. The model list is always created
 * by this class, docked on the left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Beheer
{
    public partial class BTucBeheerMdlOpmMts : BucBeheerMdlOpmMts
    {
        /// <summary>
        /// Null when the document is not an IBegroting. The DocMeetstaatModel paths dereference it,
        /// so that mode needs such a document.
        /// </summary>
        private readonly IBegroting m_Begroting;
        /// <summary>
        /// Version seen at the last refresh; OnEnter compares it with the document's current
        /// version.
        /// </summary>
        private int m_MeetstaatVersie;
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        #region Ctors

        public BTucBeheerMdlOpmMts(
            ContainerControl parWin,
            IMeetstaatDocument meetstaatDocument,
            TalviNix.UI.Brink.BucBeheerModellen.ESjabloonBeheer mode,
            bool alleenlezen)
            : base(parWin, meetstaatDocument, mode, alleenlezen)
        {
            m_Begroting = meetstaatDocument as IBegroting;
        }
        #endregion

        #region Protecteden

        protected override void MaakVensters(IMeetstaatDocument meetstaatDocument)
        {
            base.MaakVensters(meetstaatDocument);
            if (IsDocMeetstaatModel())
            {
                _Titel = "Beheer meten";
                this.Dock = DockStyle.Fill;
            }
        }

        protected override void MaakBeheerModellen()
        {
            // Built with this panel as parent, using the stored mode and read-only flag.
            m_BucBeheerModellen = new TalviNix.UI.Brink.BucBeheerModellen(this, m_Mode, m_Alleenlezen);
            m_BucBeheerModellen.Dock = DockStyle.Left;
        }

        #endregion

        #region Publiceden

        public void OnDefaultModelAktie(object sender, EventArgs e)
        {
            if (IsDocMeetstaatModel())
            {
                // Any measurement state still shown in the active reference child is closed, and
                // its window is forced shut, before the model list's default action runs.
                var tradChild = _client.ActiveMdiChild as BTradRefChild;
                var procedeer = DialogResult.Yes;
                if (tradChild is not null)
                {
                    var meetstaat = tradChild._UcMeetstaat;
                    if (meetstaat != null && meetstaat.Meetstaat != null)
                    {
                        meetstaat.SluitMeetstaat();
                    }
                }

                if (procedeer == DialogResult.Yes)
                {
                    tradChild?.ForceerSluitMeetstaatVenster();
                    _BucBeheerModellen.DefaultAktie(sender, e);
                }
            }
        }

        public void OnDefaultMeetstaatAktie(object sender, EventArgs e)
        {
            if (IsDocMeetstaatModel() && _BucBeheerMeetstaten != null)
            {
                var item = _BucBeheerMeetstaten._ListView.FocusedItem;
                if (item != null)
                {
                    var meetstaat = item.Tag as BMeetstaat;
                    if (meetstaat != null)
                    {
                        var tradChild = _client.ActiveMdiChild as BTradRefChild;
                        if (tradChild != null)
                        {
                            tradChild.ToonMeetstaat(null, meetstaat, meetstaat._Opmaak);
                            // The view jumps to the document line only when a linked budget line
                            // is found, meaning an index of 0 or higher.
                            if (m_Begroting.ZoekEerstGekoppeldeBgrRegel(meetstaat._Id) >= 0)
                            {
                                tradChild._UcMeetstaat.GaNaarDocumentRegel();
                            }
                        }
                    }
                }
            }
        }

        private void ModellenListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsDocMeetstaatModel() || _BucBeheerMeetstaten is null) return;
            var item = _BucBeheerModellen._ListView.FocusedItem;
            // Stays 0 when no item is focused or the model is not part of the document's model
            // collection. Otherwise the measurement states are refreshed for that model's id.
            var iModelId = 0;
            if (item != null)
            {
                if (!item.Selected) return;
                var model = item.Tag as BMeetstaatModel;
                var modelVzl = _BucBeheerModellen._DocMeetstaatModelVzl;
                if (modelVzl is not null && modelVzl.HeeftModel(model)) 
                    iModelId = model._ModelId;
            }
            _BucBeheerMeetstaten.Verversen((IList<BMeetstaat>)m_Begroting._Meetstaten, iModelId);
        }
        #endregion
        #region UserControl-overrides

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Refreshes everything only when the document's version has moved on since the last
            // refresh, for example stored 3 against current 4.
            if (IsDocMeetstaatModel() && m_MeetstaatVersie != m_Begroting._MeetstaatVersie)
            {
                Verversen(ETeVerversen.Alles);
            }
        }
        #endregion
        #region Private

        private bool IsDocMeetstaatModel()
        {
            return m_Mode == BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel;
        }

        #endregion
        #region virtuelen
        /// <summary>
        /// The view argument is ignored.
        /// </summary>
        public override void Verversen(ETeVerversen teVerversen, int view)
        {
            Verversen(teVerversen);
        }

        public override void Verversen(ETeVerversen teVerversen)
        {
            // Whatever teVerversen says, the full BClient.EBeheerVerversen.Alles refresh runs. The
            // version is stored afterwards, so OnEnter does not refresh again for the same
            // version.
            Verversen(BClient.EBeheerVerversen.Alles);

            if (IsDocMeetstaatModel())
            {
                m_MeetstaatVersie = m_Begroting._MeetstaatVersie;
            }
        }
        #endregion
    } // einde class BTucBeheerMdlOpmMts
}
