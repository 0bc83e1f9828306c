/*
 * A BIM measurement-sheet session that is always tied to a budget. It keeps the connection manager
 * passed to its constructor and gives it to the BimMeetstatenServiceBus it creates.
 */
using TalviNix.BL.MetenInBim;
using TalviNix.UI.Begroting;
using TalviNix.Verbindingen.Verbindingstatus;

namespace TalviNix.UI
{
	public class BTradBegrotingBimMeetstatenSessie : BTradBegrotingBimSessie
	{
		private readonly IVerbindingsManager m_VerbindingsManager;

		/// <inheritdoc/>
		protected override string ApplicationName => "BIMMeetstaten";

		/// <inheritdoc/>
		public override EBimApplication BimApplication => EBimApplication.Meetstaten;

		/// <inheritdoc/>
		public override bool BegrotingGebonden => true;

		/// <inheritdoc/>
		public BTradBegrotingBimMeetstatenSessie(BTradRefChild tradRefChild, StatusBarMsgDelegate statusBarMsg, IVerbindingsManager verbindingsManager)
			: base(tradRefChild, statusBarMsg)
		{
			m_VerbindingsManager = verbindingsManager;
		}

		/// <summary>
		/// The base session calls this to obtain its bus. The bus gets a fresh configuration, this
		/// session and the stored connection manager.
		/// </summary>
		protected override BimServiceBus MaakBimServiceBus()
		{
			return new BimMeetstatenServiceBus(
				new BimConfiguratie(),
				this,
				m_VerbindingsManager);
		}
	}
}
