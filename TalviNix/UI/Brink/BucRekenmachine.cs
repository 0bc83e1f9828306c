/*
 * A calculator control: the digit, operator and function buttons append tokens to the formula text
 * box, and Reken turns that text into a result. Reken first rewrites the token W, inserting "*"
 * next to adjacent digits and then replacing W with the current-value label text. It then passes
 * the text to Formule, which evaluates it with BFormule, rounds it with the settings of the
 * rounding sub-control and formats it, or shows a warning and returns an empty string. The memory
 * buttons keep a running total in m_Geheugen. The two configuration methods store and restore the
 * formula and the rounding settings.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using LanraVan;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink;

/// <summary>
///     'BucRekenmachine' is a user control which enters a formula,
///     using a map of a mathematical table. It supports some shortcuts for the most used
///     functions. The result of a formula is made visible.
/// </summary>
public partial class BucRekenmachine : BUserControl
{
    private readonly IBAfronden _afronden = IoC.Resolve<IBAfronden>();
    /// <summary>
    /// Set once in the constructor; it becomes the label of the decimal button and tells
    /// Formule_TextChanged which separator is correct.
    /// </summary>
    private readonly string m_DecimaalTeken;
    private readonly BFormule m_ObjFormule = new();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly ILogger<BucRekenmachine> _logger = IoC.ResolveLogger<BucRekenmachine>();
    private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
    /// <summary>
    /// The running memory total; only M+, M- and MC change it, and m_tbGeheugen shows it.
    /// </summary>
    private double m_Geheugen;
    private BucAfronden m_ucAfronden;

    public BucRekenmachine()
    {
        InitializeComponent();
        // Falls back to the current culture's separator when the worksheet setting gives null; it
        // must be set before InitRekenmachine, which reads it.
        m_DecimaalTeken = _lanraVan.Worksheet.DecimalSeparator.Value?.ToValue() ?? NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        InitRekenmachine();
    }

    public void SaveAllToConfiguration()
    {
        // Saving evaluates the formula, so it can raise the same warning boxes as the "=" button
        // and then stores an empty string.
        _lanraVan.Dialog.Calculator.Formule.SetValue( Reken(), "User" );
        _lanraVan.Dialog.Calculator.FormuleText.SetValue( m_tbFormule.Text, "User" );
        m_ucAfronden.SaveAllToConfiguration( _lanraVan.Dialog.Calculator.RoundRule, _lanraVan.Dialog.Calculator.RoundDecimals );
    }

    private string Formule( string formule )
    {
        try
        {
            // The raw result is rounded with the rule and decimal count chosen in m_ucAfronden
            // before it is turned into display text.
            var resultaat = m_ObjFormule.Formule( formule ).ToDouble();
            var afrondRegel = m_ucAfronden._AfrondRegel;
            var aantalDecimalen = m_ucAfronden._AantalDecimalen;

            var afgerondResultaat = _afronden.Getal( resultaat, aantalDecimalen, (BAfronden.AfrondRegel)afrondRegel );
            return _statics.Dbl2GetalStr( afgerondResultaat, 7 );
        }
        catch ( OverflowException ex )
        {
            _logger.LogExceptionWithMessage( ex );
            ToonMelding( ProjectResources.BREOverflow );
        }
        catch ( FormatException ex )
        {
            _logger.LogExceptionWithMessage( ex );
            ToonMelding( ProjectResources.BREFormat1 );
        }
        catch ( ArgumentException ex )
        {
            _logger.LogExceptionWithMessage( ex );

            ToonMelding( ProjectResources.BREArgument );
        }

        // Reached only after one of the three caught exceptions; callers read the empty string as
        // "no result".
        return string.Empty;
    }

    public void GetAllFromConfiguration()
    {
        // Setting Text raises Formule_TextChanged, so a stored formula that uses the other decimal
        // separator is normalised on load.
        m_tbFormule.Text = _lanraVan.Dialog.Calculator.FormuleText.Value;
        m_ucAfronden.GetAllFromConfiguration( _lanraVan.Dialog.Calculator.RoundRule, _lanraVan.Dialog.Calculator.RoundDecimals );
    }

    private void InitRekenmachine()
    {
        // decimaal teken voor uitleg op knop
        m_btnSchTeken.Text = m_DecimaalTeken;

        // toevoegen tooltip voor de knoppen 'A' en 'W'
        var toolTip1 = new ToolTip();
        toolTip1.SetToolTip( m_btnALinks, ProjectResources.BRB0654 );
        toolTip1.SetToolTip( m_btnARechts, ProjectResources.BRB0655 );
        toolTip1.SetToolTip( m_btnWaarde, ProjectResources.BRB0656 );
    }

    /// <summary>
    /// Hides the memory, result and value parts so only formula entry and the rounding settings
    /// remain visible.
    /// </summary>
    public void InitExtern()
    {
        //variabele knoppen onzichtbaar
        m_btnIsGelijk.Visible = false;
        m_btnMplus.Visible = false;
        m_btnMmin.Visible = false;
        m_btnMR.Visible = false;
        m_btnMc.Visible = false;
        m_lblKolomNaam.Visible = false;
        m_lblWaarde.Visible = false;
        m_lblNaam.Visible = false;
        m_lblWaarde.Visible = false;
        m_lblResultaat.Visible = false;
        m_lblGeheugen.Visible = false;
        m_tbGeheugen.Visible = false;
        m_tbResultaat.Visible = false;
        m_lblHuidigeWaarde.Visible = false;
    }

    private string Reken()
    {
        var formule = m_tbFormule.Text;
        var chars = formule.ToCharArray();
        // The loop walks backwards so that each insertion lands at or after the current index;
        // earlier indices in chars still match the same positions in formule. For example, "2W3"
        // becomes "2W*3" and then "2*W*3".
        for ( var teller = chars.Length - 1; teller >= 0; teller-- )
        {
            // A neighbouring character counts as a number when StrGetal2Dbl does not return NaN
            // for it.
            if ( 'W' == chars[teller] )
            {
                // - maal haakje werd niet geinterpreteerd als ermee vermenigvuldigen
                if ( teller + 1 < chars.Length && !double.IsNaN( _statics.StrGetal2Dbl( chars[teller + 1].ToString() ) ) )
                {
                    formule = formule.Insert( teller + 1, "*" );
                }

                if ( teller - 1 >= 0 && !double.IsNaN( _statics.StrGetal2Dbl( chars[teller - 1].ToString() ) ) )
                {
                    formule = formule.Insert( teller, "*" );
                }
            }
        }

        // A formula that uses W needs a numeric current value; otherwise the user is warned and
        // nothing is evaluated.
        if ( "W".Occurs( formule ) > 0 && !m_lblHuidigeWaarde.Text.TryToDouble( out _ ) )
        {
            MessageBox.Show( ProjectResources.BRB0657, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return string.Empty;
        }

        // The label text is substituted literally, so a value of 4 turns "2*W*3" into "2*4*3".
        formule = formule.Replace( "W", m_lblHuidigeWaarde.Text );
        return Formule( formule );
    }

    private void ToonMelding( string msg )
    {
        MessageBox.Show( msg, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Warning );
    }

    private void BtnSin_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "sin";
    }

    /// <summary>
    /// This handler sits on m_btnWaarde and inserts the value placeholder that Reken later
    /// replaces.
    /// </summary>
    private void BtnF_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "W";
    }

    private void BtnCos_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "cos";
    }

    private void BtnTan_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "tan";
    }

    private void BtnLn_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "ln";
    }

    private void BtnLog_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "log";
    }

    private void BtnPi_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "pi";
    }

    private void BtnM_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "^";
    }

    private void BtnV_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "*";
    }

    private void BtnD_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "/";
    }

    /// <summary>
    /// The button named W appends the token "V", not the value placeholder W.
    /// </summary>
    private void BtnW_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "V";
    }

    private void BtnO_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "+";
    }

    private void BtnA_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "-";
    }

    private void BtnHLinks_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "(";
    }

    private void BtnHRechts_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + ")";
    }

    private void BtnALinks_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "[";
    }

    private void BtnARechts_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "]";
    }

    /// <summary>
    /// Clears the formula and the result but leaves the memory untouched.
    /// </summary>
    private void BtnC_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = "";
        m_tbResultaat.Text = "";
    }

    private void Btn7_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "7";
    }

    private void Btn8_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "8";
    }

    private void Btn9_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "9";
    }

    private void Btn4_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "4";
    }

    private void Btn5_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "5";
    }

    private void Btn6_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "6";
    }

    private void Btn1_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "1";
    }

    private void Btn2_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "2";
    }

    private void Btn3_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "3";
    }

    private void Btn0_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + "0";
    }

    /// <summary>
    /// Appends whatever separator the button shows, which is m_DecimaalTeken.
    /// </summary>
    private void BtnSchTeken_Click( object sender, EventArgs e )
    {
        m_tbFormule.Text = m_tbFormule.Text + m_btnSchTeken.Text;
    }

    private void BtnIsGelijk_Click( object sender, EventArgs e )
    {
        m_tbResultaat.Text = Reken();
    }

    private void BtnMplus_Click( object sender, EventArgs e )
    {
        // A failed evaluation returns an empty string, so the memory stays the same; the display
        // is still refreshed.
        if ( Reken().TryToDouble( out var rekenen ) )
        {
            m_Geheugen += rekenen;
        }

        m_tbGeheugen.Text = m_Geheugen.ToString();
    }

    private void BtnMmin_Click( object sender, EventArgs e )
    {
        if ( Reken().TryToDouble( out var rekenen ) )
        {
            m_Geheugen -= rekenen;
        }

        m_tbGeheugen.Text = m_Geheugen.ToString();
    }

    private void BtnMgeh_Click( object sender, EventArgs e )
    {
        // Replaces the formula with the memory display text; after MC this empties the formula.
        m_tbFormule.Text = m_tbGeheugen.Text;
    }

    private void BtnMc_Click( object sender, EventArgs e )
    {
        m_Geheugen = 0;
        m_tbGeheugen.Text = string.Empty;
    }

    private void Formule_TextChanged( object sender, EventArgs e )
    {
        var correctTeken = m_DecimaalTeken;
        // Any separator other than "." makes "." the wrong sign.
        var foutTeken = correctTeken == "." ? "," : ".";
        if ( m_tbFormule.Text.Length > 0 )
        {
            var teken = m_tbFormule.Text.IndexOf( foutTeken );
            if ( teken >= 0 )
            {
                // Assigning Text raises this handler again, but no wrong sign is left, so the
                // recursion ends. The caret goes after the first replaced sign: "12,5" with "."
                // becomes "12.5" with the caret at 3.
                m_tbFormule.Text = m_tbFormule.Text.Replace( foutTeken, correctTeken );
                m_tbFormule.SelectionStart = teken + 1;
            }
        }
    }
}
