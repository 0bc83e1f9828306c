using System;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.Configuratie.Interfaces;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// This is a combo box cell whose editability comes from configuration. Editable combos
    /// autocomplete from their list items.
    /// </summary>
    public class BComboBoxCellType : ComboBoxCellType
    {
        private readonly ILanraVan _lanraVan;

        /// <summary>
        /// Text control.
        /// </summary>
        protected FpCombo m_ComboEditor;

        /// <summary>
        /// Creates new instance of class <see cref="BComboBoxCellType"/>.
        /// </summary>
        public BComboBoxCellType()
        {
            _lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();

            // A GridComboboxEditable setting without a value counts as false.
            if (Editable != _lanraVan.GridComboboxEditable.Value.GetValueOrDefault())
            {
                Editable = _lanraVan.GridComboboxEditable.Value.GetValueOrDefault();
            }
        }

        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            Control result = base.GetEditorControl(parent, appearance, zoomFactor);

            m_ComboEditor = result as FpCombo;

            // Autocompletion is set up only for editable combos. The source is copied from the
            // list when the editor is created, so items added to the list later are not offered.
            // Every list item must be a string, or the foreach cast throws.
            if (m_ComboEditor != null && Editable == true)
            {
                m_ComboEditor.AutoCompleteMode = AutoCompleteMode.Append;
                m_ComboEditor.AutoSearch = AutoSearch.MultipleCharacter;
                
                AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();

                foreach (string item in m_ComboEditor.List)
                {
                    autoCompleteStringCollection.Add(item);
                }

                m_ComboEditor.AutoCompleteCustomSource = autoCompleteStringCollection;
                m_ComboEditor.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }

            return m_ComboEditor;
        }

        public override bool StopEditing()
        {
            // In some cases the item, which was selected, will be deselected or badly configured within the combobox itref.
            if (ZoekTekst(m_ComboEditor.Text) < 0 && m_ComboEditor.List.Count > 0)
            {
                // The text may be empty or not be the prefix of any item, compared
                // case-insensitively. In that case the first item, if any, is selected before the base
                // commits. m_ComboEditor must have been set by GetEditorControl.
                m_ComboEditor.SelectedIndex = 0;
            }

            return base.StopEditing();
        }

        /// <summary>
        /// Zoekt een index van waaruit de zoektekst begint te komen.
        /// </summary>
        /// <param name="zoekTekst">De te zoeken tekst.</param>
        /// <returns>Indien gevonden de index, anders -1.</returns>
        private int ZoekTekst(string zoekTekst)
        {
            // This returns the first item that starts with the search text, ignoring case with the
            // current culture, so "ab" matches "ABC". Null or empty text gives -1.
            int result = -1;

            if (!string.IsNullOrEmpty(zoekTekst))
            {
                for (int i = 0; i < m_ComboEditor.List.Count; i++)
                {
                    if (((string)m_ComboEditor.List[i]).ToUpper().StartsWith(zoekTekst.ToUpper()))
                    {
                        result = i;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
