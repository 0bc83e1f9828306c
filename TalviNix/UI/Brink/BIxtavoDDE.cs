using System;

#pragma warning disable CS0659
#pragma warning disable CS0661

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Summary description for BIxtavoDde.
	/// </summary>
	public class BIxtavoDde
	{
		#region Public Enumerators

		/// <summary>
		/// 	Ixtavo or Remote Digi
		/// </summary>
		public enum EIxtavoDde
		{
			View = 0,
			Digit,
			Nbd,
		}

		#endregion
		#region Private Enumerators

		/// <summary>
		/// 	Dde TransAction Type
		/// </summary>
		private enum EDdeTransType
		{
			XTYPF_NOBLOCK =  0x0002,	//	Fail if blocked
			XTYPF_NODATA =  0x0004,	// Ignore incoming data
			XTYPF_ACKREQ = 0x0008,	//	Client must ack data

			XCLASS_MASK   = 0xFC00,
			XCLASS_BOOL   = 0x1000,
			XCLASS_DATA   = 0x2000,
			XCLASS_FLAGS  = 0x4000,
			XCLASS_NOTIFICATION = 0x8000,

			/// <summary>
			/// Values combine a type code in the low nibble of the second byte with class and flag
			/// bits, e.g. XTYP_ADVSTART is 0x0030 | 0x1000 = 0x1030.
			/// </summary>
			XTYP_ERROR    = 0x0000 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK,
			XTYP_ADVDATA  = 0x0010 | XCLASS_FLAGS,
			XTYP_ADVREQ   = 0x0020 | XCLASS_DATA  | XTYPF_NOBLOCK,
			XTYP_ADVSTART = 0x0030 | XCLASS_BOOL,
			XTYP_ADVSTOP  = 0x0040 | XCLASS_NOTIFICATION,
			XTYP_EXECUTE  = 0x0050 | XCLASS_FLAGS,
			XTYP_CONNECT  = 0x0060 | XCLASS_BOOL  | XTYPF_NOBLOCK,
			XTYP_CONNECT_CONFIRM = 0x0070 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK,
			XTYP_XACT_COMPLETE = 0x0080 | XCLASS_NOTIFICATION,
			XTYP_POKE     = 0x0090 | XCLASS_FLAGS,
			XTYP_REGISTER = 0x00A0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK,
			XTYP_REQUEST  = 0x00B0 | XCLASS_DATA,
			XTYP_DISCONNECT = 0x00C0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK,
			XTYP_UNREGISTER = 0x00D0 | XCLASS_NOTIFICATION | XTYPF_NOBLOCK,
			XTYP_WILDCONNECT = 0x00E0 | XCLASS_DATA  | XTYPF_NOBLOCK,

			XTYP_MASK     = 0x00F0,
			XTYP_SHIFT    = 4,
		}

		/// <summary>
		/// 	Dde Errors
		/// </summary>
		private enum EDdeError : int				// error code definition
		{
			DMLERR_NO_ERROR = 0,
			/// <summary>
			/// Error codes run from 16384 to 16401, with DMLERR_FIRST and DMLERR_LAST marking the
			/// two ends.
			/// </summary>
			DMLERR_FIRST = 16384,
			DMLERR_ADVACKTIMEOUT = 16384,        // request for a synchronous 
			// advise transaction has timed out.
			DMLERR_BUSY = 16385,        // response to a DDE command from another application,
			// and this application choose not to (or is unable)
			// to process the command because it is busy.
			DMLERR_DATAACKTIMEOUT = 16386,        // request for a synchronous data advise
			// transaction has timed out.
			DMLERR_DLL_NOT_INITIALIZED = 16387,        // DdeInitlaize has not successfully initialized
			// this DLL.
			DMLERR_DLL_USAGE = 16388,        // calling application has incorretly initialized or
			// used this instance identifier.
			DMLERR_EXECACKTIMEOUT = 16389,        // request for a synchronous execute transaction has
			// timed out.
			DMLERR_INVALIDPARAMETER = 16390,        // Invalid parameter
			DMLERR_LOW_MEMORY = 16391,        // Low memory. we could run out of memory
			DMLERR_MEMORY_ERROR = 16392,        // memory error has occured and DDEML has not been
			// properly initialized
			DMLERR_NOTPROCESSED = 16393,        // request for a DDE data, execute or other transaction
			// was not processed.
			DMLERR_NO_CONV_ESTABLISHED = 16394,        // client's attempt to establish a conversation has failed
			DMLERR_POKEACKTIMEOUT = 16395,        // request for a synchronous poke transaction has
			// timed out.
			DMLERR_POSTMSG_FAILED = 16396,        // unsuccessful posting of a DDEML message to a window.
			DMLERR_REENTRANCY = 16397,        // reentrancy problem ie, a DDEML called has no been completed
			DMLERR_SERVER_DIED = 16398,        // server died in the middle or a transaction
			DMLERR_SYS_ERROR = 16399,        // Internal error has occured in DDEML itself
			DMLERR_UNADVACKTIMEOUT = 16400,        // request to a synchronous unadvise transaction has timed out.
			DMLERR_UNFOUND_QUEUE_ID = 16401,        // internal error
			DMLERR_LAST = 16401
		}

		#endregion
		#region Private Structures

		/// <summary>
		/// 	Dde Informations
		/// </summary>
		private struct SDigiDDE
		{
			#region Public Memebers

			public int		nCommand;
			public int		chKey;
			public char[]	szData;
			public char[]	szObjectID;
			public int		trans1;
			public int		trans2;
			public double	fLengte;
			public double	fBreedte;
			public double	fHoogte;
			public double	fOmtrek;
			public double	fOpperv;
			public double	fInhoud;
			public double	fAantal;
			public DigiPoint dp;
			public int		serverType;

			#endregion
			#region DigiPoint Structure
			public struct DigiPoint
			{
				public double x;
				public double y;
				public double z;
			}
			#endregion

			#region Public Methods

			public bool Init()
			{
				nCommand = 0;
				chKey = 0;
				// Sized to match the 128 text bytes and 9 object-code bytes of an incoming record.
				szData = new char[128];
				szObjectID = new char[9];
				trans1 = 0;
				trans2 = 0;
				fLengte = 0;
				fBreedte = 0;
				fHoogte = 0;
				fOmtrek = 0;
				fOpperv = 0;
				fInhoud = 0;
				fAantal = 0;
				dp = new DigiPoint();
				serverType = 0;
				return (true);
			}
			#endregion
		}

		#endregion
		#region Members

		private int						m_DigiId;
		private int						m_HDigiConv;
		private int						m_DigiService;
		private int						m_DigiTopic;
		private int						m_DigiItem;
		private bool					m_Loop;
		private SDigiDDE				m_digiDDE;
		private DdeCallbackDlgte		m_DigiCallBackDlgte;

		#endregion
		#region Public Methods

		public BIxtavoDde()
		{
#pragma warning disable CL0005 // [BELANGRIJK] Behoud code zonder suggesties te doen
			m_Loop = false;
#pragma warning restore CL0005 // [BELANGRIJK] Behoud code zonder suggesties te doen
		}

		/// <summary>
		///  Initialization of the Dde Mechanics !!
		/// </summary>
		/// <returns></returns>
		public int InitDde(EIxtavoDde type)
		{
#pragma warning disable IDE0017 // [BELANGRIJK] Do not suggest this, <unknown origin at this time>
			EDdeError retVal = EDdeError.DMLERR_NO_ERROR;
#pragma warning restore IDE0017 // [BELANGRIJK] 

			switch((EIxtavoDde) type)
			{

				// Code added For Digit DDE Communications..

				// Request a Digit Dde initialization.
				case EIxtavoDde.View:
					// Init always returns true and gives the text buffers the sizes that
					// ReceivedData fills.
					if( m_digiDDE.Init() )
					{
						// The delegate is kept in a field so that it stays alive for as long as
						// native code can call it.
						m_DigiCallBackDlgte = new DdeCallbackDlgte(this.DigiCallBack);
						// Client-only mode; a nonzero result is returned to the caller as the DDE
						// error code, and no connection is tried in that case.
						retVal = (EDdeError) BNativeMethods.DdeInitialize(out m_DigiId, m_DigiCallBackDlgte, 0x00000001 /*APPCMD_CLIENTONLY*/, 0);
						if (retVal == 0 /*DMLERR_NO_ERROR*/)
						{
							this.CmConnect();
						}
					}
					break;

				// Types other than View do nothing and return DMLERR_NO_ERROR.
				default:
					break;				
			}
			return ( (int) retVal );
		}

		#endregion	
		#region Private Methods

		#region Connect and Advise

		/// <summary>
		/// Establish a realtionship.
		/// </summary>
		private void CmConnect()
		{
			// Only connects when no conversation is open, so repeated calls never open a second
			// one.
			if(m_HDigiConv == 0)
			{	//	Connect
				// The service, topic and item names must match what the server registers, or the
				// connect returns 0.
				m_DigiService	= (int) BNativeMethods.DdeCreateStringHandle(m_DigiId, "DIGIServer", 0);
				m_DigiTopic		= (int) BNativeMethods.DdeCreateStringHandle(m_DigiId, "Brink", 0);
				m_DigiItem		= (int) BNativeMethods.DdeCreateStringHandle(m_DigiId, "BAProgram", 0);
				m_HDigiConv		= (int) BNativeMethods.DdeConnect(m_DigiId, (IntPtr)m_DigiService, (IntPtr)m_DigiTopic, IntPtr.Zero);

				if(m_HDigiConv != 0)
				{
					// A handle of -1 is treated as no usable conversation and the advise loop is
					// not started.
					if(m_HDigiConv == -1)
						return;

					CmAdvise();		// Establish the Adviseloop
				}
			}
		}

		/// <summary>
		/// Establish the Adviseloop
		/// </summary>
		private void CmAdvise()
		{
			if(!m_Loop)
			{
				// The flag is only set when the server accepts the advise start within 1000 ms;
				// otherwise it stays false and the next call tries starting again.
				if(BNativeMethods.DdeClientTransaction(IntPtr.Zero, 0, (IntPtr)m_HDigiConv, (IntPtr)m_DigiItem, 1 /*CF_TEXT*/, (uint) (EDdeTransType.XTYP_ADVSTART | EDdeTransType.XTYPF_ACKREQ),
					1000, null) != IntPtr.Zero)
					m_Loop = true;
			}
			else
			{
				// When the loop is already running, the same call stops it, so each call switches
				// between starting and stopping the loop.
				if(BNativeMethods.DdeClientTransaction(IntPtr.Zero, 0, (IntPtr)m_HDigiConv, (IntPtr)m_DigiItem, 1 /*CF_TEXT*/, (uint) EDdeTransType.XTYP_ADVSTOP,
					1000, null) != IntPtr.Zero)
					m_Loop = false;
			}
		}
		#endregion
		
		#region Callbacks

		/// <summary>
		/// Called by the DDE Protocol for some DDE experience....
		/// </summary>
		private uint DigiCallBack(uint uType, uint uFmt, uint hConv, uint hsz1, uint hsz2, uint hData, uint dwData1, uint dwData2)
		{
			switch( (EDdeTransType) uType )
			{
				case EDdeTransType.XTYP_ADVDATA:
#pragma warning disable CL0005 // [BELANGRIJK] Behoud code zonder suggesties te doen
					// Data is only taken from the conversation opened here; data on other
					// conversation handles is ignored.
					if( hConv == m_HDigiConv )
						ReceivedData((IntPtr) hData);
#pragma warning restore CL0005 // [BELANGRIJK] 
					break;

				case EDdeTransType.XTYP_XACT_COMPLETE:
					if( hConv == m_HDigiConv )
						break;
					break;

				// After a disconnect the handle and loop flag are reset, so a later CmConnect
				// opens a new conversation and CmAdvise starts the loop again.
				case EDdeTransType.XTYP_DISCONNECT:
					m_HDigiConv = 0;
					m_Loop = false;
					break;

				case EDdeTransType.XTYP_ERROR:
					System.Windows.Forms.MessageBox.Show("A critical DDE error has occured.", "Dde");
					break;
			}
			// The callback returns 0 for every transaction type.
			return 0;
		}
		#endregion

		#region DDE-Data Handling

		/// <summary>
		/// Receive Matrix DDE Data
		/// </summary>
		private void ReceivedData(IntPtr hData)
		{
			// Fields are cleared before each read so that nothing from an earlier record survives
			// a shorter or failed one.
			m_digiDDE.nCommand = 0;
			m_digiDDE.chKey = 0;

			for(int t=0; t < 128; t++)
				m_digiDDE.szData[t] = (char) 0;

			for(int t=0; t < 9; t++)
				m_digiDDE.szObjectID[t] = (char) 0;

			m_digiDDE.trans1 = 0;
			m_digiDDE.trans2 = 0;

			m_digiDDE.fLengte = 0;
			m_digiDDE.fBreedte = 0;
			m_digiDDE.fHoogte = 0;
			m_digiDDE.fOmtrek = 0;
			m_digiDDE.fOpperv = 0;
			m_digiDDE.fInhoud = 0;
			m_digiDDE.fAantal = 0;
#pragma warning disable IDE0017 // [BELANGRIJK] 
			SDigiDDE.DigiPoint dp = new SDigiDDE.DigiPoint();
#pragma warning restore IDE0017 // [BELANGRIJK] 
			dp.x = 0;
			dp.y = 0;
			dp.z = 0;
			m_digiDDE.dp = dp;
			m_digiDDE.serverType = 0;

#pragma warning disable IDE0017 // [BELANGRIJK] 
			// The record is read as a packed 241-byte layout with no padding: two ints at 0 and 4,
			// 128 text bytes at 8, 9 object-code bytes at 136, two ints at 145 and 149, ten
			// doubles from 153 to 232, and an int at 233, so the last byte read is 236.
			byte[] buffer = new byte[241];
#pragma warning restore IDE0017 // [BELANGRIJK] 
			// When no bytes are copied, every field stays at the zero values set above, so a
			// failed read gives an all-zero record rather than the previous one.
			if(BNativeMethods.DdeGetData(hData, buffer, 241, 0) > 0)
			{
				m_digiDDE.nCommand	= MemBufferToInt32(buffer, 0);
				m_digiDDE.chKey		= MemBufferToInt32(buffer, 4);
				byte val;
				// Copying stops at the first zero byte; a text with no zero in its 128 bytes fills
				// the whole array with no terminator.
				for(int t=0; t < 128; t++)
				{
					val = buffer[8+t];				
					m_digiDDE.szData[t] = (char) val;
					if(val == 0)
						break;
				}
				// The object code has 9 bytes; the same rule applies, stopping at the first zero.
				for(int t=0; t < 9; t++)
				{
					val = buffer[136+t];
					m_digiDDE.szObjectID[t] = (char) val;
					if(val == 0)
						break;
				}
				m_digiDDE.trans1	= MemBufferToInt32(buffer, 145);
				m_digiDDE.trans2	= MemBufferToInt32(buffer, 149);
				m_digiDDE.fLengte	= MemBufferToDouble(buffer, 153);
				m_digiDDE.fBreedte	= MemBufferToDouble(buffer, 161);
				m_digiDDE.fHoogte	= MemBufferToDouble(buffer, 169);
				m_digiDDE.fOmtrek	= MemBufferToDouble(buffer, 177);
				m_digiDDE.fOpperv	= MemBufferToDouble(buffer, 185);
				m_digiDDE.fInhoud	= MemBufferToDouble(buffer, 193);
				m_digiDDE.fAantal	= MemBufferToDouble(buffer, 201);
				m_digiDDE.dp.x		= MemBufferToDouble(buffer, 209);
				m_digiDDE.dp.y		= MemBufferToDouble(buffer, 217);
				m_digiDDE.dp.z		= MemBufferToDouble(buffer, 225);
				m_digiDDE.serverType = MemBufferToInt32(buffer, 233);
				
#pragma warning disable CL0005 // [BELANGRIJK] Het is correct dat deze nooit gebruikt wordt
				System.Text.StringBuilder  sz0 = new System.Text.StringBuilder ();
#pragma warning restore CL0005 // [BELANGRIJK] 
				sz0.Append( m_digiDDE.szData );

				System.Text.StringBuilder  sz1 = new System.Text.StringBuilder();
				sz1.Append( m_digiDDE.szObjectID );
			}
		}

		/// <summary>
		/// Convert a buffer to an int32
		/// </summary>
		private static int MemBufferToInt32(byte[] buffer, int offset)
		{
			int ret = BitConverter.ToInt32(buffer, offset);
			return ret;
		}

		/// <summary>
		/// Convert a buffer to an double
		/// </summary>
		private static double MemBufferToDouble(byte[] buffer, int offset)
		{
			byte[] bufVal = new byte[8];

#pragma warning disable CL0005 // [BELANGRIJK] 
			// A zero in byte 3 of the field makes the value 0 without reading it, so any double
			// whose byte 3 is zero also comes back as 0.
			if( buffer[offset + 3] != 0 ) 
			{    
				// The two 4-byte halves are swapped before conversion: bytes 4..7 come first, then
				// bytes 0..3.
				bufVal[0] = buffer[offset + 4];
				bufVal[1] = buffer[offset + 5];
				bufVal[2] = buffer[offset + 6];
				bufVal[3] = buffer[offset + 7];
				bufVal[4] = buffer[offset + 0];
				bufVal[5] = buffer[offset + 1];
				bufVal[6] = buffer[offset + 2];
				bufVal[7] = buffer[offset + 3];

				return BitConverter.ToDouble(bufVal, 0);
			}
			else
				return 0;
#pragma warning restore CL0005 // [BELANGRIJK] 
		}
		#endregion
		#endregion
	}
}

#pragma warning restore CS0661
#pragma warning restore CS0659
