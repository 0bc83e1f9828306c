using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TalviNix.UI.Asynchroon
{
    /// <summary>
    /// Wacht een asynchrone taak synchroon af via een onzichtbaar modaal venster: het venster houdt
    /// de berichtenlus draaiende (het scherm reageert en voortzettingen op de UI-thread lopen door)
    /// en sluit zodra de taak klaar is.
    /// </summary>
    public static class HiddenFormSynchronizer
    {
        /// <summary>
        /// Voert het werk uit en geeft het resultaat; een fout van het werk wordt opnieuw gegooid.
        /// </summary>
        public static T Run<T>(Func<Task<T>> werk)
        {
            Task<T>? taak = null;
            Exception? fout = null;
            using (var venster = MaakVenster())
            {
                venster.Shown += async (sender, e) =>
                {
                    try
                    {
                        taak = werk();
                        await taak.ConfigureAwait(true);
                    }
                    catch (Exception ex)
                    {
                        fout = ex;
                    }
                    finally
                    {
                        venster.Close();
                    }
                };
                venster.ShowDialog();
            }

            if (taak == null)
            {
                throw fout ?? new InvalidOperationException();
            }
            return taak.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Voert het werk zonder resultaat uit.
        /// </summary>
        public static void Run(Func<Task> werk)
        {
            Run(async () =>
            {
                await werk().ConfigureAwait(true);
                return true;
            });
        }

        private static Form MaakVenster()
        {
            return new Form
            {
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.None,
                Opacity = 0,
                StartPosition = FormStartPosition.Manual,
                Location = new Point(-32000, -32000),
                Size = new Size(1, 1)
            };
        }
    }
}
