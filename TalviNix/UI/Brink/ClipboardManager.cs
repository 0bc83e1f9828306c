/*
 * Writes to and reads from the Windows Forms clipboard, with a type's full name as the data format
 * in the generic overloads. A write puts every format into one DataObject and logs any exception
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	internal class ClipboardManager : TalviNix.UI.Programma.IClipboardManager
	{
		private readonly ILogger<ClipboardManager> _logger = TalviNix.DependencyConfiguration.IoC.ResolveLogger<ClipboardManager>();

		public void Schrijven<T>(object data)
		{
			Schrijven(typeof(T).ToString(), data);
		}

		public void Schrijven(string format, object data)
		{
			Schrijven((format, data));
		}

		public void Schrijven<T, U>(object data1, object data2)
		{
			Schrijven((typeof(T).ToString(), data1), (typeof(U).ToString(), data2));
		}

		public void Schrijven(params (string format, object data)[] items)
		{
			if( items.Length == 0 )
			{
				return;
			}

			try
			{
				var dataObject = new DataObject();
				foreach( var item in items )
				{
					dataObject.SetData(item.format, item.data);
				}
				// copy: true asks Windows to keep the data after the application exits.
				Clipboard.SetDataObject(dataObject, copy: true);
			}
			catch(Exception exc)
			{
				_logger.LogExceptionWithMessage(exc);
			}
		}

		public TOut? TryLezen<TOut, TIn>(out bool clipboardIsLeeg, bool converteer = true)
		{
			return TryLezen<TOut>(typeof(TIn).ToString(), out clipboardIsLeeg, converteer);
		}

		public TOut? TryLezen<TOut>(out bool clipboardIsLeeg, bool converteer = true)
		{
			return TryLezen<TOut>(typeof(TOut).ToString(), out clipboardIsLeeg, converteer);
		}

		/// <summary>
		/// Unlike the generic overloads, conversion defaults to false here. A missing format yields
		/// default, and stored data of another type makes the cast throw.
		/// </summary>
		public TOut? TryLezen<TOut>(string formaat, out bool clipboardIsLeeg, bool converteer = false)
		{
			var data = Clipboard.GetDataObject();
			if( data is null )
			{
				clipboardIsLeeg = true;
				return default;
			}

			clipboardIsLeeg = false;

			var result = data.GetData(formaat, converteer);

			return result is null ? default : (TOut)result;
		}

		/// <summary>
		/// The out value is passed through, so heeftData is true when there is no clipboard data
		/// object.
		/// </summary>
		public bool HeeftDataMetFormat<T>(out bool heeftData, bool converteer = false)
		{
			return HeeftDataMetFormat(typeof(T).ToString(), out heeftData, converteer);
		}

		/// <summary>
		/// The out value reports only whether no clipboard data object exists. The return value
		/// tells whether the format is present.
		/// </summary>
		public bool HeeftDataMetFormat(string format, out bool clipboardIsLeeg, bool converteer = false)
		{
			var data = Clipboard.GetDataObject();
			if (data is null)
			{
				clipboardIsLeeg = true;
				return false;
			}

			clipboardIsLeeg = false;
			return data.GetDataPresent(format, converteer);
		}
	}
}
