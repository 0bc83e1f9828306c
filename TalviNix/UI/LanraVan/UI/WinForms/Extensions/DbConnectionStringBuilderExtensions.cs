/*
 * Moves values between a connection string builder and Infragistics editors. Fields are looked up
 * by lower-cased name to fill text editors, option sets and check editors. Values are written back
 * through AddOrUpdate or Replace, which can also refresh a text editor with the whole connection
 * string. That refresh uses GetCleanConnectionString, which swaps the password for
 * UnreadablePassword on a copy.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace LanraVan.UI.WinForms.Extensions
{
    internal static class DbConnectionStringBuilderExtensions
    {
        /// <summary>
        /// String to indicate that an original password, which is not readable, is filled in
        /// Because you don't know the original password
        /// </summary>
        public const string UnreadablePassword = "***";

        /// <summary>
        /// Single-name shorthand for the array overload below.
        /// </summary>
        public static void UpdateUltraTextEditor( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder, UltraTextEditor textEditor, string fieldName, bool clearIfNotFound = true )
        {
            connectionStringBuilder.UpdateUltraTextEditor( textEditor, new[] { fieldName }, clearIfNotFound );
        }

        public static void UpdateUltraTextEditor(
                this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder,
                UltraTextEditor textEditor,
                string[] fieldNames, bool clearIfNotFound = true )
        {
            // Names are tried in order and lowered before lookup; the first one present wins and
            // ends the call. Each missing name clears the editor when clearIfNotFound is set, so
            // with no match the editor ends up empty; with the flag off it keeps its text. The
            // stored value must be a string, or the cast throws.
            foreach ( var fieldName in fieldNames )
            {
                if ( connectionStringBuilder.ContainsKey( fieldName.ToLower() ) )
                {
                    textEditor.Text = (string)connectionStringBuilder[ fieldName.ToLower() ];
                    return;
                }

                if ( clearIfNotFound )
                {
                    textEditor.Text = string.Empty;
                }
            }
        }

        public static void UpdateUltraOptionSet( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder,
                UltraOptionSet ultraOptionSet, string fieldName, string value, string key, bool clearIfNotFound = true )
        {
            connectionStringBuilder.UpdateUltraOptionSet( ultraOptionSet, fieldName, new[] { value }, key, clearIfNotFound );
        }

        public static void UpdateUltraOptionSet( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder,
                UltraOptionSet ultraOptionSet, string fieldName, string[] values, string key, bool clearIfNotFound = true )
        {
            // When the field is absent, all items are unchecked if clearIfNotFound is set, and the
            // call returns either way.
            var fieldNameToLower = fieldName.ToLower();

            if ( !connectionStringBuilder.ContainsKey( fieldNameToLower ) )
            {
                if ( clearIfNotFound )
                {
                    foreach ( var item in ultraOptionSet.Items )
                    {
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                }
                return;
            }

            // Values are tried in order against the stored field, compared case-insensitively, and
            // the item whose DataValue equals key is checked on the first match. A null or empty
            // value matches anything, so values {"", "x"} check the item whatever the field holds.
            // If nothing matches, the check state stays as it was.
            foreach ( var value in values )
            {
                var original = (string)connectionStringBuilder[ fieldNameToLower ];
                foreach ( var item in ultraOptionSet.Items )
                {
                    if ( (string)item.DataValue == key )
                    {
                        if ( string.IsNullOrEmpty( value ) || original.Equals( value, StringComparison.InvariantCultureIgnoreCase ) )
                        {
                            ultraOptionSet.CheckedItem = item;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the connection string masked to prevent printing passwords
        /// </summary>
        /// <param name="connectionStringBuilder">Original DbConnectionString object</param>
        /// <returns>Masked connection string</returns>
        public static string GetCleanConnectionString( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder )
        {
            if ( connectionStringBuilder.ContainsKey( "password" ) )
            {
                // Works on a copy so the caller's builder keeps its real password; password=secret
                // comes out as password=***. AddOrUpdate is called here without an editor, so it
                // does not call back into this method.
                var clone = new System.Data.Common.DbConnectionStringBuilder() { ConnectionString = connectionStringBuilder.ConnectionString };
                clone.AddOrUpdate( "password", UnreadablePassword );
                return clone.ConnectionString;
            }
            else
            {
                return connectionStringBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// Add or update field and mask password with asterisk
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="value">value</param>
        public static void AddOrUpdate( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder, string field, string value, UltraTextEditor textEditor = null )
        {
            // Null or empty values are ignored entirely: the field keeps its old value, it is not
            // removed, and the editor is not refreshed.
            if ( string.IsNullOrEmpty( value ) ) return;

            // Keys are stored lower-cased, matching the lowered lookups in the Update methods.
            if ( connectionStringBuilder.ContainsKey( field.ToLower() ) )
            {
                connectionStringBuilder[ field.ToLower() ] = value;
            }
            else
            {
                connectionStringBuilder.Add( field.ToLower(), value );
            }

            if ( textEditor == null ) return;

            // The editor shows the whole masked connection string, not just the single field.
            textEditor.Text = connectionStringBuilder.GetCleanConnectionString();
        }

        public static void Replace( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder, string newField, string newValue, UltraTextEditor textEditor = null, params string[] fieldsToRemove )
        {
            // Listed fields are removed before the new one is added; if newValue is empty, the
            // removals still happen but nothing is added.
            foreach ( var field in fieldsToRemove )
            {
                if ( connectionStringBuilder.ContainsKey( field.ToLower() ) )
                {
                    connectionStringBuilder.Remove( field.ToLower() );
                }
            }

            connectionStringBuilder.AddOrUpdate( newField, newValue, textEditor );
        }

        public static void UpdateCheckEditor( this System.Data.Common.DbConnectionStringBuilder connectionStringBuilder, UltraCheckEditor checkEditor, string fieldName )
        {
            if ( connectionStringBuilder.ContainsKey( fieldName.ToLower() ) )
            {
                // bool.Parse accepts only true or false, ignoring case and surrounding white
                // space; any other stored text throws FormatException, while a missing field just
                // unchecks the editor.
                checkEditor.Checked = bool.Parse( (string)connectionStringBuilder[ fieldName.ToLower() ] );
            }
            else
            {
                checkEditor.Checked = false;
            }
        }
    }
}
