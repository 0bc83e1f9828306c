namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Samenvoeg functionalitiet begroting
    /// </summary>
    public interface ISamenvoegen
    {
        /// <summary>
        /// tradbegrChild is the estimate that receives the merged estimates.
        /// </summary>
        void SamenvoegenBegrotingen(BTradBegrChild tradbegrChild, object sender);
    }
}
