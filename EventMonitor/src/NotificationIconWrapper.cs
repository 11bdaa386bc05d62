/*
 * Builds the tray icon and its View, Options and Exit menu, and opens a new viewer or Options
 * window on each click. The parameterless constructor creates the controls first and then attaches
 * the click handlers. Disposing the wrapper disposes the container that owns the icon and menu.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.ComponentModel;
using EventMonitor.Windows;

namespace EventMonitor
{
	public class NotificationIconWrapper : Component
	{
		#region InitializeComponent

		protected override void Dispose(bool disposing)
		{
			// The components field is null until InitializeComponent runs, so the check covers
			// disposal before construction has finished.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationIconWrapper));
			this.UserNotificationIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.NotificationMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HealthMonitoringMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.EventLogMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.NotificationMenu.SuspendLayout();
			// 
			// UserNotificationIcon
			// 
			this.UserNotificationIcon.ContextMenuStrip = this.NotificationMenu;
			this.UserNotificationIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("UserNotificationIcon.Icon")));
			this.UserNotificationIcon.Text = "Event Monitor";
			this.UserNotificationIcon.Visible = true;
			// 
			// NotificationMenu
			// 
			this.NotificationMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewMenu,
            this.OptionsMenu,
            this.ExitMenu});
			this.NotificationMenu.Name = "NotificationMenu";
			this.NotificationMenu.Size = new System.Drawing.Size(117, 70);
			// 
			// ViewMenu
			// 
			this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HealthMonitoringMenu,
            this.EventLogMenu});
			this.ViewMenu.Name = "ViewMenu";
			this.ViewMenu.Size = new System.Drawing.Size(116, 22);
			this.ViewMenu.Text = "View";
			// 
			// HealthMonitoringMenu
			// 
			this.HealthMonitoringMenu.Name = "HealthMonitoringMenu";
			this.HealthMonitoringMenu.Size = new System.Drawing.Size(172, 22);
			this.HealthMonitoringMenu.Text = "Health Monitoring";
			// 
			// EventLogMenu
			// 
			this.EventLogMenu.Name = "EventLogMenu";
			this.EventLogMenu.Size = new System.Drawing.Size(172, 22);
			this.EventLogMenu.Text = "Event Log";
			// 
			// ExitMenu
			// 
			this.ExitMenu.Name = "ExitMenu";
			this.ExitMenu.Size = new System.Drawing.Size(116, 22);
			this.ExitMenu.Text = "Exit";
			// 
			// OptionsMenu
			// 
			this.OptionsMenu.Name = "OptionsMenu";
			this.OptionsMenu.Size = new System.Drawing.Size(116, 22);
			this.OptionsMenu.Text = "Options";
			this.NotificationMenu.ResumeLayout(false);

		}

		#endregion


		private System.ComponentModel.IContainer components = null;
		private NotifyIcon UserNotificationIcon;
		private ContextMenuStrip NotificationMenu;
		private ToolStripMenuItem ViewMenu;
		private ToolStripMenuItem ExitMenu;
		private ToolStripMenuItem HealthMonitoringMenu;
		private ToolStripMenuItem EventLogMenu;
		private ToolStripMenuItem OptionsMenu;

		/// <summary>
		/// The handlers are attached after InitializeComponent because the menu items exist only
		/// once it has created them.
		/// </summary>
		public NotificationIconWrapper()
		{
			InitializeComponent();

			this.EventLogMenu.Click += new EventHandler(EventLogMenu_Click);
			this.ExitMenu.Click += new EventHandler(ExitMenu_Click);
			this.HealthMonitoringMenu.Click += new EventHandler(HealthMonitoringMenu_Click);
			this.OptionsMenu.Click += new EventHandler(OptionsMenu_Click);
		}

		public NotificationIconWrapper(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}

		private void EventLogMenu_Click(object sender, EventArgs e) {
			// Each click creates a new window, so several viewers can be open at the same time.
			EventLogWindow win = new EventLogWindow();
			win.Show();
			win.Activate();
		}

		private void ExitMenu_Click(object sender, EventArgs e) {
			// The App sets explicit shutdown, so closing windows alone would leave the program
			// running.
			System.Windows.Application.Current.Shutdown();
		}

		private void HealthMonitoringMenu_Click(object sender, EventArgs e) {
			HealthMonitoringWindow win = new HealthMonitoringWindow();
			win.Show();
			win.Activate();
		}

		private void OptionsMenu_Click(object sender, EventArgs e) {
			OptionsWindow win = new OptionsWindow();
			win.Show();
			win.Activate();
		}
	}
}
