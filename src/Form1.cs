/*
 * Hosts a ToolBoxLib ToolBox along the left edge of a demo window, fills it with tabs and items on
 * load, and links form buttons and numeric fields to the control's sizing, removal, timing and
 * title settings. The toolbox reports item clicks, tab changes and state changes back through
 * three delegates, which write into the Event and Status labels. Text data dropped on the form
 * becomes a label that can be dragged around. The most recently dropped or pressed label is
 * outlined, held in LastLabel, and removed by the Delete key. Form1_Load adds each tab before its
 * items, because items are placed by the tab's position in the order tabs were added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ToolBoxLib;

namespace ToolBoxDemo
{
	public class Form1 : System.Windows.Forms.Form
	{
		#region Variables

		private Button button1;
		private System.Windows.Forms.ImageList DataImageList;
		private System.ComponentModel.IContainer components;
		private Button button2;
		private NumericUpDown UpDown1;
		private Button button4;
		private Button button5;
		private ToolBar toolBar1;
		private ToolBarButton toolBarButton1;
		private ToolBarButton toolBarButton2;
		private ToolBarButton toolBarButton3;
		private ToolBarButton toolBarButton4;
		private ToolBarButton toolBarButton5;
		private ToolBarButton toolBarButton6;
		private ToolBarButton toolBarButton7;
		private ToolBarButton toolBarButton8;
		private ToolBarButton toolBarButton9;
		private ToolBarButton toolBarButton10;
		private ToolBarButton toolBarButton11;
		private ToolBarButton toolBarButton12;
		private ToolBarButton toolBarButton13;
		private TextBox TabName;
		private TextBox ItemName;
		private Label Img;
		private Label label1;
		private Label label2;
		private NumericUpDown ImageIndex;
		private CheckBox AutoFill;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label label3;
		private GroupBox groupBox3;
		private NumericUpDown XSize;
		private Label XSizeLabel;
		private Label YSizeLabel;
		private NumericUpDown YSize;
		private Button button6;
		private Button Remove;
		private NumericUpDown RemoveNr;
		private Button button7;
		private GroupBox groupBox4;
		private Button RemItem;
		private NumericUpDown RemItemNr;
		private GroupBox groupBox5;
		private Button SetTabTime;
		private NumericUpDown TabTime;
		private Label label4;
		private Label label5;
		private NumericUpDown DelayTime;
		private Button SetDelay;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, so it is not part of the
		/// designer layout or the components container.
		/// </summary>
		private ToolBox tb;
		private GroupBox groupBox6;
		private NumericUpDown Accel;
		private Button SetAccel;
		private CheckBox Bounce;
		private GroupBox groupBox7;
		private Button SetTimerInterval;
		private NumericUpDown TimerInterval;
		private ImageList ComponentsImageList;
		private GroupBox group;
		private TextBox Title;
		private Button SetTitle;
		private ImageList WinFormsImgList;
		private Button Expand;
		private Button Compress;
		private Label label6;
		private Label Status;
		private Label label7;
		private Label Event;
		private ContextMenu ToolBoxContextMenu;
		private MenuItem menuItem1;
		/// <summary>
		/// Holds the single outlined label that Delete acts on, or null when there is none;
		/// Form_Drop and Label_MouseDown set it, and Form_KeyDown clears it.
		/// </summary>
		private Label LastLabel = null;

		#endregion

		public Form1()
		{
			InitializeComponent();			

			// The 28 pixels taken off the height match the Y location set next, so the toolbox
			// fills the client area below the 27-pixel toolBar1. Form_Resize and Size_Changed
			// reapply the same offset.
			tb = new ToolBox(new Size( 200, ClientRectangle.Height - 28 ), 18, ToolBoxContextMenu); // size to look good with this bitmap
			tb.Location = new System.Drawing.Point(0, 28);
			// These three callbacks are the only route by which the toolbox updates the Event and
			// Status labels.
			tb.SetClickDelegate(new ToolBox.OnToolBoxClick(OnTBClick));
			tb.SetTabChangedDelegate(new ToolBox.OnToolBoxTabChanged(OnTBTabChanged));
			tb.SetStateChangedDelegate(new ToolBox.OnToolBoxStateChanged(OnTBStateChanged));			
			tb.Show();
			Controls.Add(tb);			
			// Once widened to 400 by Make Wide, the toolbox would otherwise sit under the designer
			// controls it overlaps, since it was added after them.
			tb.BringToFront();			
		}
			
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
			
	

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.DataImageList = new System.Windows.Forms.ImageList(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.UpDown1 = new System.Windows.Forms.NumericUpDown();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
			this.TabName = new System.Windows.Forms.TextBox();
			this.ItemName = new System.Windows.Forms.TextBox();
			this.Img = new System.Windows.Forms.Label();
			this.ImageIndex = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.AutoFill = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button6 = new System.Windows.Forms.Button();
			this.YSizeLabel = new System.Windows.Forms.Label();
			this.YSize = new System.Windows.Forms.NumericUpDown();
			this.XSizeLabel = new System.Windows.Forms.Label();
			this.XSize = new System.Windows.Forms.NumericUpDown();
			this.Remove = new System.Windows.Forms.Button();
			this.RemoveNr = new System.Windows.Forms.NumericUpDown();
			this.button7 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.RemItem = new System.Windows.Forms.Button();
			this.RemItemNr = new System.Windows.Forms.NumericUpDown();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.DelayTime = new System.Windows.Forms.NumericUpDown();
			this.SetDelay = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.TabTime = new System.Windows.Forms.NumericUpDown();
			this.SetTabTime = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.Bounce = new System.Windows.Forms.CheckBox();
			this.Accel = new System.Windows.Forms.NumericUpDown();
			this.SetAccel = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.SetTimerInterval = new System.Windows.Forms.Button();
			this.TimerInterval = new System.Windows.Forms.NumericUpDown();
			this.group = new System.Windows.Forms.GroupBox();
			this.SetTitle = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.TextBox();
			this.ComponentsImageList = new System.Windows.Forms.ImageList(this.components);
			this.WinFormsImgList = new System.Windows.Forms.ImageList(this.components);
			this.Expand = new System.Windows.Forms.Button();
			this.Compress = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.Status = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.Event = new System.Windows.Forms.Label();
			this.ToolBoxContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.UpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageIndex)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.YSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoveNr)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RemItemNr)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DelayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TabTime)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Accel)).BeginInit();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).BeginInit();
			this.group.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataImageList
			// 
			this.DataImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.DataImageList.ImageSize = new System.Drawing.Size(18, 18);
			this.DataImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DataImageList.ImageStream")));
			this.DataImageList.TransparentColor = System.Drawing.SystemColors.Control;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(464, 152);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "Add Tab";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button2.Location = new System.Drawing.Point(448, 296);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(128, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Add Item";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// UpDown1
			// 
			this.UpDown1.Location = new System.Drawing.Point(528, 216);
			this.UpDown1.Name = "UpDown1";
			this.UpDown1.Size = new System.Drawing.Size(48, 20);
			this.UpDown1.TabIndex = 3;
			// 
			// button4
			// 
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button4.Location = new System.Drawing.Point(440, 432);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(72, 23);
			this.button4.TabIndex = 7;
			this.button4.Text = "Make Wide";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button5.Location = new System.Drawing.Point(512, 432);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(80, 23);
			this.button5.TabIndex = 8;
			this.button5.Text = "Make Narrow";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.toolBarButton1,
																						 this.toolBarButton2,
																						 this.toolBarButton3,
																						 this.toolBarButton4,
																						 this.toolBarButton5,
																						 this.toolBarButton6,
																						 this.toolBarButton7,
																						 this.toolBarButton8,
																						 this.toolBarButton9,
																						 this.toolBarButton10,
																						 this.toolBarButton11,
																						 this.toolBarButton12,
																						 this.toolBarButton13});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.DataImageList;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(752, 27);
			this.toolBar1.TabIndex = 9;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 1;
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 3;
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 4;
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 5;
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.ImageIndex = 6;
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.ImageIndex = 7;
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.ImageIndex = 8;
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 0;
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.ImageIndex = 1;
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.ImageIndex = 2;
			// 
			// toolBarButton13
			// 
			this.toolBarButton13.ImageIndex = 3;
			// 
			// TabName
			// 
			this.TabName.Location = new System.Drawing.Point(464, 128);
			this.TabName.Name = "TabName";
			this.TabName.Size = new System.Drawing.Size(120, 20);
			this.TabName.TabIndex = 10;
			this.TabName.Text = "TabName";
			// 
			// ItemName
			// 
			this.ItemName.Location = new System.Drawing.Point(504, 240);
			this.ItemName.Name = "ItemName";
			this.ItemName.Size = new System.Drawing.Size(72, 20);
			this.ItemName.TabIndex = 11;
			this.ItemName.Text = "ItemName";
			// 
			// Img
			// 
			this.Img.Location = new System.Drawing.Point(448, 264);
			this.Img.Name = "Img";
			this.Img.Size = new System.Drawing.Size(72, 23);
			this.Img.TabIndex = 12;
			this.Img.Text = "Image Index";
			// 
			// ImageIndex
			// 
			this.ImageIndex.Location = new System.Drawing.Point(528, 264);
			this.ImageIndex.Name = "ImageIndex";
			this.ImageIndex.Size = new System.Drawing.Size(48, 20);
			this.ImageIndex.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(448, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Tab Number";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(448, 240);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "Name";
			// 
			// AutoFill
			// 
			this.AutoFill.Checked = true;
			this.AutoFill.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AutoFill.Location = new System.Drawing.Point(448, 104);
			this.AutoFill.Name = "AutoFill";
			this.AutoFill.Size = new System.Drawing.Size(136, 24);
			this.AutoFill.TabIndex = 16;
			this.AutoFill.Text = "Auto Fill with 20 Items";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(440, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(152, 96);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tabs";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(440, 192);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(152, 136);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Items";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(264, 200);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 32);
			this.label3.TabIndex = 19;
			this.label3.Text = "Drag Items from the ToolBox to the Form.";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button6,
																					this.YSizeLabel,
																					this.YSize,
																					this.XSizeLabel,
																					this.XSize});
			this.groupBox3.Location = new System.Drawing.Point(440, 336);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(152, 96);
			this.groupBox3.TabIndex = 20;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Resize";
			// 
			// button6
			// 
			this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button6.Location = new System.Drawing.Point(16, 64);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(128, 23);
			this.button6.TabIndex = 4;
			this.button6.Text = "Make this size";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// YSizeLabel
			// 
			this.YSizeLabel.Location = new System.Drawing.Point(24, 40);
			this.YSizeLabel.Name = "YSizeLabel";
			this.YSizeLabel.Size = new System.Drawing.Size(24, 23);
			this.YSizeLabel.TabIndex = 3;
			this.YSizeLabel.Text = "CY";
			// 
			// YSize
			// 
			this.YSize.Location = new System.Drawing.Point(56, 40);
			this.YSize.Maximum = new decimal(new int[] {
														   800,
														   0,
														   0,
														   0});
			this.YSize.Name = "YSize";
			this.YSize.Size = new System.Drawing.Size(72, 20);
			this.YSize.TabIndex = 2;
			this.YSize.Value = new decimal(new int[] {
														 410,
														 0,
														 0,
														 0});
			// 
			// XSizeLabel
			// 
			this.XSizeLabel.Location = new System.Drawing.Point(24, 16);
			this.XSizeLabel.Name = "XSizeLabel";
			this.XSizeLabel.Size = new System.Drawing.Size(24, 23);
			this.XSizeLabel.TabIndex = 1;
			this.XSizeLabel.Text = "CX";
			// 
			// XSize
			// 
			this.XSize.Location = new System.Drawing.Point(56, 16);
			this.XSize.Maximum = new decimal(new int[] {
														   1024,
														   0,
														   0,
														   0});
			this.XSize.Name = "XSize";
			this.XSize.Size = new System.Drawing.Size(72, 20);
			this.XSize.TabIndex = 0;
			this.XSize.Value = new decimal(new int[] {
														 200,
														 0,
														 0,
														 0});
			// 
			// Remove
			// 
			this.Remove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Remove.Location = new System.Drawing.Point(56, 32);
			this.Remove.Name = "Remove";
			this.Remove.Size = new System.Drawing.Size(80, 23);
			this.Remove.TabIndex = 21;
			this.Remove.Text = "Remove Tab";
			this.Remove.Click += new System.EventHandler(this.Remove_Click);
			// 
			// RemoveNr
			// 
			this.RemoveNr.Location = new System.Drawing.Point(8, 32);
			this.RemoveNr.Name = "RemoveNr";
			this.RemoveNr.Size = new System.Drawing.Size(48, 20);
			this.RemoveNr.TabIndex = 22;
			// 
			// button7
			// 
			this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button7.Location = new System.Drawing.Point(440, 32);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(136, 23);
			this.button7.TabIndex = 23;
			this.button7.Text = "End Movement";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.RemItem,
																					this.RemItemNr,
																					this.Remove,
																					this.RemoveNr});
			this.groupBox4.Location = new System.Drawing.Point(600, 88);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(144, 96);
			this.groupBox4.TabIndex = 24;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Removal";
			// 
			// RemItem
			// 
			this.RemItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.RemItem.Location = new System.Drawing.Point(56, 64);
			this.RemItem.Name = "RemItem";
			this.RemItem.Size = new System.Drawing.Size(80, 23);
			this.RemItem.TabIndex = 23;
			this.RemItem.Text = "Remove Item";
			this.RemItem.Click += new System.EventHandler(this.RemItem_Click);
			// 
			// RemItemNr
			// 
			this.RemItemNr.Location = new System.Drawing.Point(8, 64);
			this.RemItemNr.Name = "RemItemNr";
			this.RemItemNr.Size = new System.Drawing.Size(48, 20);
			this.RemItemNr.TabIndex = 24;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label5,
																					this.DelayTime,
																					this.SetDelay,
																					this.label4,
																					this.TabTime,
																					this.SetTabTime});
			this.groupBox5.Location = new System.Drawing.Point(600, 192);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(144, 112);
			this.groupBox5.TabIndex = 25;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Timer Intervals";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Delay before  Retreat";
			// 
			// DelayTime
			// 
			this.DelayTime.Location = new System.Drawing.Point(16, 72);
			this.DelayTime.Maximum = new decimal(new int[] {
															   10000,
															   0,
															   0,
															   0});
			this.DelayTime.Minimum = new decimal(new int[] {
															   100,
															   0,
															   0,
															   0});
			this.DelayTime.Name = "DelayTime";
			this.DelayTime.Size = new System.Drawing.Size(80, 20);
			this.DelayTime.TabIndex = 4;
			this.DelayTime.Value = new decimal(new int[] {
															 2000,
															 0,
															 0,
															 0});
			// 
			// SetDelay
			// 
			this.SetDelay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SetDelay.Location = new System.Drawing.Point(96, 72);
			this.SetDelay.Name = "SetDelay";
			this.SetDelay.Size = new System.Drawing.Size(40, 23);
			this.SetDelay.TabIndex = 3;
			this.SetDelay.Text = "Set";
			this.SetDelay.Click += new System.EventHandler(this.SetDelay_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Tab Movement Time";
			// 
			// TabTime
			// 
			this.TabTime.Location = new System.Drawing.Point(16, 32);
			this.TabTime.Maximum = new decimal(new int[] {
															 10000,
															 0,
															 0,
															 0});
			this.TabTime.Minimum = new decimal(new int[] {
															 100,
															 0,
															 0,
															 0});
			this.TabTime.Name = "TabTime";
			this.TabTime.Size = new System.Drawing.Size(80, 20);
			this.TabTime.TabIndex = 1;
			this.TabTime.Value = new decimal(new int[] {
														   400,
														   0,
														   0,
														   0});
			// 
			// SetTabTime
			// 
			this.SetTabTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SetTabTime.Location = new System.Drawing.Point(96, 32);
			this.SetTabTime.Name = "SetTabTime";
			this.SetTabTime.Size = new System.Drawing.Size(40, 23);
			this.SetTabTime.TabIndex = 0;
			this.SetTabTime.Text = "Set";
			this.SetTabTime.Click += new System.EventHandler(this.SetTabTime_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Bounce,
																					this.Accel,
																					this.SetAccel});
			this.groupBox6.Location = new System.Drawing.Point(600, 312);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(136, 80);
			this.groupBox6.TabIndex = 26;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Tab Acceleration";
			// 
			// Bounce
			// 
			this.Bounce.Checked = true;
			this.Bounce.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Bounce.Location = new System.Drawing.Point(16, 48);
			this.Bounce.Name = "Bounce";
			this.Bounce.TabIndex = 28;
			this.Bounce.Text = "Bounce";
			this.Bounce.Visible = false;
			this.Bounce.Click += new System.EventHandler(this.Bounce_Click);
			// 
			// Accel
			// 
			this.Accel.Location = new System.Drawing.Point(16, 24);
			this.Accel.Maximum = new decimal(new int[] {
														   10,
														   0,
														   0,
														   0});
			this.Accel.Minimum = new decimal(new int[] {
														   1,
														   0,
														   0,
														   0});
			this.Accel.Name = "Accel";
			this.Accel.Size = new System.Drawing.Size(56, 20);
			this.Accel.TabIndex = 0;
			this.Accel.Value = new decimal(new int[] {
														 2,
														 0,
														 0,
														 0});
			// 
			// SetAccel
			// 
			this.SetAccel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SetAccel.Location = new System.Drawing.Point(80, 24);
			this.SetAccel.Name = "SetAccel";
			this.SetAccel.Size = new System.Drawing.Size(48, 24);
			this.SetAccel.TabIndex = 27;
			this.SetAccel.Text = "Set";
			this.SetAccel.Click += new System.EventHandler(this.SetAccel_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.SetTimerInterval,
																					this.TimerInterval});
			this.groupBox7.Location = new System.Drawing.Point(600, 400);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(136, 48);
			this.groupBox7.TabIndex = 27;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Refresh Timer  Interval";
			// 
			// SetTimerInterval
			// 
			this.SetTimerInterval.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SetTimerInterval.Location = new System.Drawing.Point(80, 16);
			this.SetTimerInterval.Name = "SetTimerInterval";
			this.SetTimerInterval.Size = new System.Drawing.Size(48, 23);
			this.SetTimerInterval.TabIndex = 1;
			this.SetTimerInterval.Text = "Set";
			this.SetTimerInterval.Click += new System.EventHandler(this.SetTimerInterval_Click);
			// 
			// TimerInterval
			// 
			this.TimerInterval.Location = new System.Drawing.Point(8, 16);
			this.TimerInterval.Maximum = new decimal(new int[] {
																   1000,
																   0,
																   0,
																   0});
			this.TimerInterval.Minimum = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.TimerInterval.Name = "TimerInterval";
			this.TimerInterval.Size = new System.Drawing.Size(56, 20);
			this.TimerInterval.TabIndex = 0;
			this.TimerInterval.Value = new decimal(new int[] {
																 20,
																 0,
																 0,
																 0});
			// 
			// group
			// 
			this.group.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.SetTitle,
																				this.Title});
			this.group.Location = new System.Drawing.Point(600, 32);
			this.group.Name = "group";
			this.group.Size = new System.Drawing.Size(144, 48);
			this.group.TabIndex = 28;
			this.group.TabStop = false;
			this.group.Text = "Title";
			// 
			// SetTitle
			// 
			this.SetTitle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SetTitle.Location = new System.Drawing.Point(80, 16);
			this.SetTitle.Name = "SetTitle";
			this.SetTitle.Size = new System.Drawing.Size(48, 23);
			this.SetTitle.TabIndex = 1;
			this.SetTitle.Text = "Set";
			this.SetTitle.Click += new System.EventHandler(this.SetTitle_Click);
			// 
			// Title
			// 
			this.Title.Location = new System.Drawing.Point(8, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(72, 20);
			this.Title.TabIndex = 0;
			this.Title.Text = "ToolBox";
			// 
			// ComponentsImageList
			// 
			this.ComponentsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ComponentsImageList.ImageSize = new System.Drawing.Size(18, 18);
			this.ComponentsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ComponentsImageList.ImageStream")));
			this.ComponentsImageList.TransparentColor = System.Drawing.SystemColors.Control;
			// 
			// WinFormsImgList
			// 
			this.WinFormsImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.WinFormsImgList.ImageSize = new System.Drawing.Size(18, 18);
			this.WinFormsImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("WinFormsImgList.ImageStream")));
			this.WinFormsImgList.TransparentColor = System.Drawing.SystemColors.Control;
			// 
			// Expand
			// 
			this.Expand.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Expand.Location = new System.Drawing.Point(440, 64);
			this.Expand.Name = "Expand";
			this.Expand.Size = new System.Drawing.Size(64, 23);
			this.Expand.TabIndex = 30;
			this.Expand.Text = "Expand";
			this.Expand.Click += new System.EventHandler(this.Expand_Click);
			// 
			// Compress
			// 
			this.Compress.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Compress.Location = new System.Drawing.Point(512, 64);
			this.Compress.Name = "Compress";
			this.Compress.Size = new System.Drawing.Size(64, 23);
			this.Compress.TabIndex = 31;
			this.Compress.Text = "Compress";
			this.Compress.Click += new System.EventHandler(this.Retreat_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(440, 464);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 13);
			this.label6.TabIndex = 32;
			this.label6.Text = "Status:";
			// 
			// Status
			// 
			this.Status.Location = new System.Drawing.Point(488, 464);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(80, 16);
			this.Status.TabIndex = 33;
			this.Status.Text = "Extended";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(568, 464);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 34;
			this.label7.Text = "Events:";
			// 
			// Event
			// 
			this.Event.Location = new System.Drawing.Point(624, 464);
			this.Event.Name = "Event";
			this.Event.Size = new System.Drawing.Size(160, 16);
			this.Event.TabIndex = 35;
			this.Event.Text = "None";
			// 
			// ToolBoxContextMenu
			// 
			this.ToolBoxContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "ToolBoxContextMenu";
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.KeyPreview = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 486);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Event,
																		  this.label7,
																		  this.Status,
																		  this.label6,
																		  this.Compress,
																		  this.Expand,
																		  this.group,
																		  this.groupBox7,
																		  this.groupBox6,
																		  this.groupBox5,
																		  this.button7,
																		  this.groupBox3,
																		  this.label3,
																		  this.AutoFill,
																		  this.label2,
																		  this.label1,
																		  this.ImageIndex,
																		  this.Img,
																		  this.ItemName,
																		  this.TabName,
																		  this.toolBar1,
																		  this.button5,
																		  this.button4,
																		  this.UpDown1,
																		  this.button2,
																		  this.button1,
																		  this.groupBox1,
																		  this.groupBox2,
																		  this.groupBox4});
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ToolBox Demo";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Resize += new System.EventHandler(this.Form_Resize);
			this.SizeChanged += new System.EventHandler(this.Size_Changed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_Drop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Drag_Enter);
			((System.ComponentModel.ISupportInitialize)(this.UpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageIndex)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.YSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoveNr)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RemItemNr)).EndInit();
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DelayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TabTime)).EndInit();
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Accel)).EndInit();
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).EndInit();
			this.group.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}		

		/// <summary>
		/// Builds one item and appends it to the tab at position TabIndex, so that tab must already
		/// have been added. ImgIndex selects an image from that tab's ImgList.
		/// </summary>
		public void AddItemToTB(string Capt, int ImgIndex, int TabIndex)
		{
			ToolBoxItem Item = new ToolBoxItem();
			Item.Caption = Capt;
			Item.ImageIndex = ImgIndex;
			tb.AddItem(Item, TabIndex);
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{		
			// add some tabs and items
			ToolBoxTab dataTab = new ToolBoxTab();
			dataTab.Caption = "Data";
			dataTab.ImgList = this.DataImageList; // image that this tab was bassed on
			dataTab.ImgIndex = -1; // multiple images, default state
			tb.AddTab(dataTab);			
			
			
			// Counting j up from 0 makes each item's image index equal its position in the tab;
			// for example, SqlDataAdapter is the sixth call and gets image 5 of DataImageList.
			int j=0;
			AddItemToTB("Pointer", j++, 0);
			AddItemToTB("DataSet", j++, 0);
			AddItemToTB("OleDbDataAdapter", j++, 0);
			AddItemToTB("OleDbDataConnection", j++, 0);
			AddItemToTB("OleDbDataCommand", j++, 0);

			AddItemToTB("SqlDataAdapter", j++, 0);
			AddItemToTB("SqlConnection", j++, 0);
			AddItemToTB("SqlCommand", j++, 0);
			AddItemToTB("DataView", j++, 0);

			ToolBoxTab ComponentsTab = new ToolBoxTab();
			ComponentsTab.Caption = "Components";
			ComponentsTab.ImgList = this.ComponentsImageList; // image that this tab was bassed on
			ComponentsTab.ImgIndex = -1; // multiple images, default state
			tb.AddTab(ComponentsTab);			
			
			
			// Reset so this tab's images also start at 0, this time in ComponentsImageList; tab
			// index 1 is this tab because it was the second one added.
			j=0;
			AddItemToTB("Pointer", j++, 1);
			AddItemToTB("FileSystemWatcher", j++, 1);
			AddItemToTB("EventLog", j++, 1);
			AddItemToTB("DirectoryEntry", j++, 1);
			AddItemToTB("DirectorySearcher", j++, 1);

			AddItemToTB("MessageQueue", j++, 1);
			AddItemToTB("PerformanceCounter", j++, 1);
			AddItemToTB("Process", j++, 1);
			AddItemToTB("ServiceController", j++, 1);
			AddItemToTB("Timer", j++, 1);

			AddItemToTB("ReportDocument", j++, 1);
			
			ToolBoxTab FormTab = new ToolBoxTab();
			FormTab.Caption = "Windows Forms";
			FormTab.ImgList = this.WinFormsImgList; // image that this tab was bassed on
			FormTab.ImgIndex = -1; // multiple images, default state
			tb.AddTab(FormTab);			
			
			j = 0;
			AddItemToTB("Pointer", j++, 2);
			AddItemToTB("Label", j++, 2);
			AddItemToTB("LinkLabel", j++, 2);
			AddItemToTB("Button", j++, 2);
			AddItemToTB("TextBox", j++, 2);
			AddItemToTB("MainMenu", j++, 2);
			AddItemToTB("CheckBox", j++, 2);
			AddItemToTB("RadioButton", j++, 2);
			AddItemToTB("GroupBox", j++, 2);
			AddItemToTB("PictureBox", j++, 2);
			AddItemToTB("Panel", j++, 2);
			AddItemToTB("DataGrid", j++, 2);
			AddItemToTB("ListBox", j++, 2);
			AddItemToTB("CheckedListBox", j++, 2);
			AddItemToTB("ComboBox", j++, 2);
			AddItemToTB("ListView", j++, 2);
			AddItemToTB("TreeView", j++, 2);
			AddItemToTB("TabConrol", j++, 2);
			AddItemToTB("DateTimePicker", j++, 2);
			AddItemToTB("MonthCalendar", j++, 2);
			AddItemToTB("HScrollBar", j++, 2);
			AddItemToTB("VScrollBar", j++, 2);
			AddItemToTB("Timer", j++, 2);
			AddItemToTB("Splitter", j++, 2);
			AddItemToTB("DomainUpDown", j++, 2);
			AddItemToTB("NumericUpDown", j++, 2);
			AddItemToTB("TrackBar", j++, 2);
			AddItemToTB("ProgressBar", j++, 2);
			AddItemToTB("RichTextBox", j++, 2);
			AddItemToTB("ImageList", j++, 2);
			AddItemToTB("HelpProvider", j++, 2);
			AddItemToTB("ToolTip", j++, 2);
			AddItemToTB("ContextMenu", j++, 2);
			AddItemToTB("ToolBar", j++, 2);
			AddItemToTB("StatusBar", j++, 2);
			AddItemToTB("NotifyIcon", j++, 2);
			AddItemToTB("OpenFileDialog", j++, 2);
			AddItemToTB("SaveFileDialog", j++, 2);
			AddItemToTB("FontDialog", j++, 2);
			AddItemToTB("ColorDialog", j++, 2);
			AddItemToTB("PrintDialog", j++, 2);
			AddItemToTB("PrintPreviewDialog", j++, 2);
			AddItemToTB("PrintPreviewControl", j++, 2);
			AddItemToTB("ErrorProvider", j++, 2);
			AddItemToTB("PrintDocument", j++, 2);
			AddItemToTB("PageSetupDialog", j++, 2);
			AddItemToTB("CrystalReportViewer", j++, 2);





			// Reuses WinFormsImgList, so its single Pointer item shows image 0 of that list.
			ToolBoxTab GeneralTab = new ToolBoxTab();
			GeneralTab.Caption = "General";
			GeneralTab.ImgList = this.WinFormsImgList; // image that this tab was bassed on
			GeneralTab.ImgIndex = -1; // multiple images, default state
			tb.AddTab(GeneralTab);			
			
			j = 0;			
			AddItemToTB("Pointer", j++, 3);


			// Same call as the End Movement button. Index 2 then selects the Windows Forms tab,
			// the third one added.
			tb.EndAllMovement();
			tb.SelectedTab = 2;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			ToolBoxTab Tab = new ToolBoxTab();
			Tab.Caption = TabName.Text;
			Tab.ImgList = this.WinFormsImgList; // image that this tab was bassed on
			Tab.ImgIndex = -1; // multiple images, default state
			tb.AddTab(Tab);

			// Adds 20 items with image indices 0 to 19 to the last tab, which is the one just
			// added; GetTabCount()-1 is 4 right after load.
			if(AutoFill.Checked)
			{
				for(int i=0; i<20; i++)
				{
					ToolBoxItem Item = new ToolBoxItem();
					Item.Caption = "Item" + i.ToString();
					Item.ImageIndex = i;
					tb.AddItem(Item, tb.GetTabCount()-1);
				}
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			ToolBoxItem Item = new ToolBoxItem();
			Item.Caption = ItemName.Text;
			Item.ImageIndex = (int)ImageIndex.Value;
			// UpDown1 picks the target tab by position, and ImageIndex indexes that tab's image
			// list.
			tb.AddItem(Item, (int)UpDown1.Value);
		}
		
		private void Drag_Enter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Accepts a copy of any dragged data; Form_Drop then reads only the "Text" format from
			// it.
			e.Effect = System.Windows.Forms.DragDropEffects.Copy;
		}

		private void Form_Drop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Label label = new Label();			
			label.Text = (string)e.Data.GetData("Text");
			label.AutoSize = true;
			
			// DragEventArgs gives screen coordinates, so they are converted into form coordinates
			// before placing the label.
			label.Location = PointToClient(new Point(e.X, e.Y));
			label.MouseMove += new MouseEventHandler(Label_MouseMove);
			label.MouseDown += new MouseEventHandler(Label_MouseDown);
			label.MouseUp += new MouseEventHandler(Label_MouseUp);
									
			// Moves the outline from the previous label to the new one, so only one label is
			// marked at a time.
			if(LastLabel != null)			
				LastLabel.BorderStyle = BorderStyle.None;
			LastLabel = label;
			LastLabel.BorderStyle = BorderStyle.FixedSingle;
			
			// A label whose top-left point falls inside tb.Bounds is not added to the
			// form, though it has already become LastLabel.
			if(tb.Bounds.IntersectsWith(new Rectangle(label.Location, new Size(1,1))))
				return;
				
			// Reached only when the label's top-left point lies outside the toolbox.
			label.Show();
			Controls.Add(label);			
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// Only the width changes; the height keeps the same client-height-minus-28 rule as the
			// constructor.
			tb.SetSize(new Size(400, ClientRectangle.Height - 28));
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			tb.SetSize(new Size(150, ClientRectangle.Height - 28));
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			// XSize runs 0 to 1024 (default 200) and YSize 0 to 800 (default 410). Unlike the
			// other sizing calls, the height is not tied to the form, and the next resize puts it
			// back.
			tb.SetSize(new Size((int)XSize.Value, (int)YSize.Value));		
		}

		private void Remove_Click(object sender, System.EventArgs e)
		{
			// RemoveNr gives the tab's position, counted from 0 in the order tabs were added.
			tb.RemoveTab((int)RemoveNr.Value);
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			tb.EndAllMovement();
		}

		private void RemItem_Click(object sender, System.EventArgs e)
		{
			// Removes the item at position RemItemNr from whichever tab is currently selected, not
			// from a tab chosen on the form.
			tb.RemoveItem(tb.SelectedTab, (int)RemItemNr.Value);
		}

		private void SetTabTime_Click(object sender, System.EventArgs e)
		{
			tb.TabTime = (int)TabTime.Value;
		}

		private void SetDelay_Click(object sender, System.EventArgs e)
		{
			tb.DelayBeforeRetreat = (int)DelayTime.Value;
		}

		/// <summary>
		/// Keeps the toolbox's current width and refits only its height to the form.
		/// </summary>
		private void Form_Resize(object sender, System.EventArgs e)
		{
			tb.SetSize(new Size(tb.Width, ClientRectangle.Height - 28));		
		}

		private void SetAccel_Click(object sender, System.EventArgs e)
		{
			tb.TabAcceleration = (int)Accel.Value;
		}

		private void Bounce_Click(object sender, System.EventArgs e)
		{
			// Bounce is created hidden, so this handler runs only if the check box is made
			// visible.
			tb.TabBounce = Bounce.Checked;
		}

		private void SetTimerInterval_Click(object sender, System.EventArgs e)
		{
			// TimerInterval runs 1 to 1000 with a default of 20.
			tb.TimerInterval = (int)TimerInterval.Value;
		}

		private void SetTitle_Click(object sender, System.EventArgs e)
		{
			tb.TitleText = Title.Text;		
		}

		/// <summary>
		/// Capturing the mouse keeps MouseMove events coming to this label when a quick drag
		/// outruns it. The label is also marked as the one Delete acts on. Under Mono a change
		/// of border drops the capture that the press took, so it is taken again afterwards.
		/// </summary>
		private void Label_MouseDown(object sender, MouseEventArgs e)
		{
			if(LastLabel != null)			
				LastLabel.BorderStyle = BorderStyle.None;
			LastLabel = (Label)sender;
			LastLabel.BorderStyle = BorderStyle.FixedSingle;

			LastLabel.Capture = false;
			LastLabel.Capture = true;
		}

		private void Label_MouseMove(object sender, MouseEventArgs e)
		{
			// Only a left-button drag moves the label; other buttons and plain hovering leave it
			// in place.
			if(e.Button != MouseButtons.Left)
				return;

			Label label = (Label)sender;
			Point p = label.Location;
			// e.X and e.Y are relative to the label, so this re-centres the label under the
			// pointer. For example, a 60-wide label at X 100 with the pointer at e.X 45 moves to
			// 115, which puts the pointer at 30, its middle.
			p.X += e.X - label.Width/2;
			p.Y += e.Y - label.Height/2;
			label.Location = p;
		}
		
		/// <summary>
		/// Releases the capture taken in Label_MouseDown, so that later mouse moves go back to the
		/// controls under the pointer.
		/// </summary>
		private void Label_MouseUp(object sender, MouseEventArgs e)
		{			
	    	((Label)sender).Capture = false;	
		}
	
		/// <summary>
		/// Repeats Form_Resize, so the height is refitted whichever of the two events fires.
		/// </summary>
		private void Size_Changed(object sender, System.EventArgs e)
		{
			tb.SetSize(new Size(tb.Width, ClientRectangle.Height - 28));		
		}

		private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// The message box appears on every Delete press, even when no label is selected.
				MessageBox.Show("Del Pressed");
				if(LastLabel != null)
				{
					// The label is taken off the form before it is disposed, and LastLabel is
					// cleared so that a second Delete does nothing.
					Controls.Remove(LastLabel);
					LastLabel.Hide();
					LastLabel.Dispose();
					LastLabel = null;
				}
			}
		}

		/// <summary>
		/// Both indices come from the toolbox and are shown unchanged.
		/// </summary>
		public void OnTBClick( int TabIndex, int ItemIndex )
		{
			Event.Text = "Item: " + ItemIndex.ToString() + " Clicked at tab: " + TabIndex.ToString();
		}

		public void OnTBTabChanged( int TabIndex )
		{
			Event.Text = "Tab changed: " + TabIndex.ToString();
		}

		public void OnTBStateChanged( int State )
		{
			// State arrives as an int and is matched against the ToolBoxState values cast to int;
			// any other value leaves Status as it was, which starts as "Extended".
			switch(State)
			{
				case (int)ToolBox.ToolBoxState.COMPRESSED:
					Status.Text = "Compressed";
					break;
				case (int)ToolBox.ToolBoxState.COMPRESSING:
					Status.Text = "Compressing";
					break;
				case (int)ToolBox.ToolBoxState.EXTENDED:
					Status.Text = "Extended";
					break;
				case (int)ToolBox.ToolBoxState.EXTENDING:
					Status.Text = "Extending";
					break;
			}
		}

		private void Expand_Click(object sender, System.EventArgs e)
		{
			tb.Expand();		
		}

		/// <summary>
		/// The Compress button is wired to this handler, which calls the toolbox's Compress.
		/// </summary>
		private void Retreat_Click(object sender, System.EventArgs e)
		{
			tb.Compress();		
		}
	}
}
