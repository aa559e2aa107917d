using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName,string subName);
	}

	// Joins objects' events to the subs in htSubs, by name.
	public class CEnhancedObject
	{
		private readonly b4p b4p;
		// Object to its htControls name.
		public Hashtable htShemotAzamim=new Hashtable();

		public CEnhancedObject(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddRunTimeEvent(object o,string name,string eventName,string subName)
		{
			EventInfo ei=o.GetType().GetEvent(eventName,BindingFlags.Public|BindingFlags.Instance|BindingFlags.IgnoreCase);
			ei.AddEventHandler(o,Delegate.CreateDelegate(ei.EventHandlerType,new CEvent(b4p,subName),"Run"));
		}

		// Joins each event of the control whose sub stands in htSubs as name_event.
		public void AddEvents(object o,string name)
		{
			foreach (EventInfo ei in o.GetType().GetEvents())
			{
				string subName=name+"_"+ei.Name.ToLower(b4p.cul);
				if (b4p.htSubs.Contains(subName))
				{
					AddRunTimeEvent(o,name,ei.Name,subName);
				}
			}
		}

		private class CEvent
		{
			private readonly b4p b4p;
			private readonly string subName;

			public CEvent(b4p b4p,string subName)
			{
				this.b4p=b4p;
				this.subName=subName;
			}

			public void Run(object sender,EventArgs e)
			{
				((del0)b4p.htSubs[subName])();
			}
		}
	}

	// The program's window: it fills the screen, as on the phone.
	public class CEnhancedForm : Form,IEnhancedControl
	{
		public readonly b4p b4p;
		public string name;
		private readonly Bitmap surface;
		private bool closeOnIdle;
		// Drawing on the form's own surface, shown when the form paints.
		public readonly Graphics graphics;

		public CEnhancedForm(b4p b4p)
		{
			this.b4p=b4p;
			FormBorderStyle=FormBorderStyle.None;
			StartPosition=FormStartPosition.Manual;
			Bounds=Screen.PrimaryScreen.Bounds;
			surface=new Bitmap(Width,Height);
			graphics=Graphics.FromImage(surface);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(surface,0,0);
			base.OnPaint(e);
		}

		// The main form is hidden at once and closed when the message loop is idle. A sub may close
		// it from inside a loop that goes on pumping messages (a preview), and under Mono that loop
		// would take the message that ends the program.
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (this==b4p.mainForm && !closeOnIdle && !e.Cancel)
			{
				e.Cancel=true;
				closeOnIdle=true;
				Hide();
				Application.Idle+=CloseOnIdle;
			}
		}

		// Under Mono a click made while a sub runs (a preview's step) comes as a non-client press
		// and release on the menu bar, the form's only non-client area, and the menu takes no
		// non-client release: it is handed on as a release in client coordinates, which it takes.
		protected override void WndProc(ref Message m)
		{
			if (m.Msg==0xA2)
			{
				Point p=PointToClient(new Point(m.LParam.ToInt32()));
				m=Message.Create(m.HWnd,0x202,IntPtr.Zero,(IntPtr)((p.Y<<16)|(p.X&0xFFFF)));
			}
			base.WndProc(ref m);
		}

		private void CloseOnIdle(object sender,EventArgs e)
		{
			Application.Idle-=CloseOnIdle;
			Close();
		}

		// Runs the form's _show sub and makes it the shown form; once the program has quit it
		// does nothing, so no window opens.
		public void show()
		{
			if (b4p.quitFlag)
			{
				return;
			}
			b4p.shownForm=this;
			if (b4p.mainForm==null)
			{
				b4p.mainForm=this;
			}
			if (b4p.htSubs.Contains(name+"_show"))
			{
				((del0)b4p.htSubs[name+"_show"])();
			}
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	public class CEnhancedPanel : Panel,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedPanel(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	// A button drawn as its back colour, its bitmap and its text. A Button, not a plain Control, so
	// that a long sub it runs (a preview) does not keep the mouse from the soft keys.
	public class CEnhancedImageButton : Button,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;
		private Bitmap bitmap;
		// "cCenterImage" centres the bitmap, "cStretchImage" stretches it over the button.
		public string imageMode="cCenterImage";
		// Pixels of b4p.transColor are left out of the bitmap.
		public bool Transparent;

		public CEnhancedImageButton(b4p b4p)
		{
			this.b4p=b4p;
		}

		public Bitmap MyBitmap
		{
			get { return bitmap; }
			set { bitmap=value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (bitmap!=null)
			{
				ImageAttributes ia=new ImageAttributes();
				if (Transparent)
				{
					ia.SetColorKey(b4p.transColor,b4p.transColor);
				}
				Rectangle r=imageMode=="cStretchImage" ? ClientRectangle : new Rectangle((Width-bitmap.Width)/2,(Height-bitmap.Height)/2,bitmap.Width,bitmap.Height);
				e.Graphics.DrawImage(bitmap,r,0,0,bitmap.Width,bitmap.Height,GraphicsUnit.Pixel,ia);
			}
			TextRenderer.DrawText(e.Graphics,Text,Font,ClientRectangle,ForeColor,TextFormatFlags.HorizontalCenter|TextFormatFlags.VerticalCenter|TextFormatFlags.WordBreak);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	public class CEnhancedButton : Button,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedButton(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	public class CEnhancedLabel : Label,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedLabel(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	public class CEnhancedTextBox : TextBox,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p=b4p;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline=value; }
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	public class CEnhancedListBox : ListBox,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedListBox(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	// A soft key: a menu item of its form's menu.
	public class CEnhancedMenu : MenuItem,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p)
		{
			this.b4p=b4p;
		}

		public void AddToObject(string formName)
		{
			Form form=(Form)b4p.htControls[formName];
			if (form.Menu==null)
			{
				form.Menu=new MainMenu();
			}
			form.Menu.MenuItems.Add(this);
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}

	// A grid over dataTable. TableStyles[0] holds one column style per column, in display order.
	public class CEnhancedTable : DataGrid,IEnhancedControl
	{
		private readonly b4p b4p;
		public string name;
		public readonly DataTable dataTable;

		public CEnhancedTable(b4p b4p,string name)
		{
			this.b4p=b4p;
			this.name=name;
			dataTable=new DataTable(name);
			DataGridTableStyle style=new DataGridTableStyle();
			style.MappingName=name;
			TableStyles.Add(style);
			CaptionVisible=false;
			DataSource=dataTable;
		}

		public Color propColor
		{
			get { return BackgroundColor; }
			set { BackgroundColor=value; }
		}

		// The grid lays its columns out when the table's columns change: a column's style is
		// added before the column and removed after it, so the layout holds every column. A
		// removed column's edit box is taken off the grid, where it would go on showing its cell.
		public void AddCol(Type type,string colName,int width,bool readOnly)
		{
			DataGridTextBoxColumn column=new DataGridTextBoxColumn();
			column.MappingName=colName;
			column.HeaderText=colName;
			column.Width=width;
			column.ReadOnly=readOnly;
			TableStyles[0].GridColumnStyles.Add(column);
			dataTable.Columns.Add(colName,type);
		}

		public void RemoveCol(string colName)
		{
			DataGridTextBoxColumn column=(DataGridTextBoxColumn)TableStyles[0].GridColumnStyles[colName];
			dataTable.Columns.Remove(colName);
			TableStyles[0].GridColumnStyles.Remove(column);
			Controls.Remove(column.TextBox);
		}

		public void AddRow()
		{
			dataTable.Rows.Add(dataTable.NewRow());
		}

		public void SetCell(string colName,int row,string value)
		{
			dataTable.Rows[row][colName]=value;
		}

		public object GetCell(string colName,int row,bool asString)
		{
			object value=dataTable.Rows[row][colName];
			return asString ? Convert.ToString(value,b4p.cul) : value;
		}

		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this,name);
		}

		public void AddRunTimeEvent(string eventName,string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);
		}
	}
}
