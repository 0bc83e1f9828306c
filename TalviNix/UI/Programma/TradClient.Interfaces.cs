/*
 * Lets callers that only hold the ITradClient or IDockableForm interfaces use this form as a
 * window. Each interface member is implemented explicitly and passes straight through to the
 * matching base Form or Control member, so nothing is stored here and both views always agree. A
 * nested status-bar info type stores its enum item as an integer in its base class.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

using TalviNix.BL;

using Infragistics.Win.UltraWinToolbars;
namespace TalviNix.UI.Programma
{
	public partial class TradClient : BClient, TalviNix.UI.Brink.IDockableForm, ITradClient, IClient, TalviNix.BL.Brink.IMeldingVenster
	{
		#region Properties and fields
		/// <summary>
		/// Returns the instance itself, so code that only has the interface can still reach the
		/// underlying Form.
		/// </summary>
		public Form Form
		{
			get
			{
				return this;

			}
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// Adding or removing a handler through the interface changes the form's own FormClosing
		/// event; removal needs the same delegate that was added.
		/// </summary>
		event FormClosingEventHandler TalviNix.UI.Brink.IDockableForm.FormClosing
		{
			add
			{
				base.FormClosing += value;
			}
			remove
			{
				base.FormClosing -= value;
			}
		}
		#endregion

		/// <summary>
		/// Explicit implementation, so it can only be called through an ITradClient reference;
		/// coordinates are converted by the base control.
		/// </summary>
		Point ITradClient.PointToClient(Point p)
		{
			return base.PointToClient(p);
		}

		Point ITradClient.PointToScreen(Point p)
		{
			return base.PointToScreen(p);
		}

		Size ITradClient.ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				base.ClientSize = value;
			}
		}

		Rectangle ITradClient.ClientRectangle
		{
			get
			{
				return base.ClientRectangle;
			}
		}

		FormWindowState ITradClient.WindowState
		{
			get
			{
				return base.WindowState;
			}
			set
			{
				base.WindowState = value;
			}
		}

		Form ITradClient.ActiveMdiChild
		{
			get
			{
				return base.ActiveMdiChild;
			}
		}

		/// <summary>
		/// Forwards to Control.Invoke, which runs the delegate on the thread that owns the form's
		/// handle and blocks until it returns.
		/// </summary>
		object ITradClient.Invoke(Delegate method)
		{
			return base.Invoke(method);
		}

		Icon ITradClient.Icon
		{
			get
			{
				return base.Icon;
			}
			set
			{
				base.Icon = value;
			}
		}

		Form[] ITradClient.MdiChildren
		{
			get
			{
				return base.MdiChildren;
			}
		}

		int ITradClient.Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		int ITradClient.Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		int ITradClient.Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				base.Top = value;
			}
		}

		int ITradClient.Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				base.Left = value;
			}
		}

		Point ITradClient.DesktopLocation
		{
			get
			{
				return base.DesktopLocation;
			}
			set
			{
				base.DesktopLocation = value;
			}
		}

		bool ITradClient.ContainsFocus
		{
			get
			{
				return base.ContainsFocus;
			}
		}

		/// <summary>
		/// Has the EventHandler signature and ignores its arguments, always passing false to
		/// LogboekRefreshChildren.
		/// </summary>
		private void LogboekRefreshHandler(object sender, EventArgs e)
		{
			this.LogboekRefreshChildren(false);
		}

		#region TradStatusBarInfo class

		public class TradStatusBarInfo : Brink.BStatusBarInfo
		{
			#region Properties and fields

			/// <summary>
			/// Casts both ways between the enum and the base integer, so an integer with no
			/// matching EStatusbarItem value reads back without an error.
			/// </summary>
			public EStatusbarItem TradStatusbarItem
			{
				get
				{
					return (EStatusbarItem)this.StatusbarItem;
				}
				set
				{
					this.StatusbarItem = (int)value;
				}
			}

			#endregion

			#region Constructor
			/// <summary>
			/// Casts item to int and passes every other argument unchanged to the base constructor.
			/// </summary>
			public TradStatusBarInfo(string menuKey, EStatusbarItem item,
				bool zichtbaar, string tooltip, int korteBreedte, int langeBreedte, bool uitschakelbaar) : base(menuKey, (int)item, zichtbaar, tooltip, korteBreedte, langeBreedte, uitschakelbaar)
			{
			}

			public TradStatusBarInfo(string menuKey, EStatusbarItem item,
				bool zichtbaar, string tooltip, int breedte, int imageIndex) : base(menuKey, (int)item, zichtbaar, tooltip, breedte, imageIndex)
			{
			}
			#endregion
		}
		#endregion
	}
}
