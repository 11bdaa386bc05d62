/*
 * Collects SQL Server connection details in a form and builds a connection string from them when
 * asked. The selection handlers keep the form consistent: an authentication choice enables or
 * disables the user ID and password boxes, and a database type whose tag ends in "_D" shows a
 * browse button for picking an .mdf file. OK and Cancel only raise Submitted or Cancelled. The
 * host then reads ConnectionString and the other properties, and none of the entered values are
 * checked first.
 */
namespace Nucleo.Windows.Elements
{
    using Microsoft.Win32;
    using System;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    public partial class DatabaseConnection : UserControl, IDatabaseConnectionWindow
    {
        public event EventHandler Cancelled;

        public event EventHandler Submitted;

        public DatabaseConnection()
        {
            this.InitializeComponent();
        }

        private void AuthenticationBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // IsInitialized is false while the markup is still loading, so selections applied
            // during InitializeComponent are ignored and the other named boxes are not touched
            // before they are ready.
            if (this.IsInitialized && (e.AddedItems.Count != 0))
            {
                ComboBoxItem addedItem = e.AddedItems[0] as ComboBoxItem;
                if (addedItem != null)
                {
                    // The item's Tag must read "True" or "False" in any case, or bool.Parse
                    // throws. The enabled state follows this Tag, while IsWindowsAuthentication
                    // reads the item's content text, so the two must agree.
                    bool windowsAuthentication = bool.Parse(addedItem.Tag.ToString());
                    this.UserIDBox.IsEnabled = !windowsAuthentication;
                    this.PasswordBox.IsEnabled = !windowsAuthentication;
                }
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.OnCancelled(e);
        }

        private void DatabaseBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                CheckPathExists = true,
                CheckFileExists = true,
                Multiselect = false,
                Title = "Select a Database",
                Filter = "SQL Server Databases(*.mdf)|*.mdf"
            };
            if (dialog.ShowDialog() == true)
            {
                // Adding the file only when it is absent keeps the list free of duplicates;
                // choosing the same file again just reselects it.
                if (!this.DatabaseBox.Items.Contains(dialog.FileName))
                {
                    this.DatabaseBox.Items.Add(dialog.FileName);
                }
                // Selecting the path makes it the box's text, which DatabaseName returns and
                // ConnectionString uses as the attached file name.
                this.DatabaseBox.SelectedValue = dialog.FileName;
            }
        }

        private void DatabaseTypeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsInitialized && (e.AddedItems.Count != 0))
            {
                // Every item must be a ComboBoxItem with a Tag, or the cast or ToString throws. A
                // tag ending in "_D" marks a database file, and Hidden keeps the button's layout
                // space when it is not shown.
                string tag = ((ComboBoxItem) e.AddedItems[0]).Tag.ToString();
                this.DatabaseBrowseButton.Visibility = tag.EndsWith("_D") ? Visibility.Visible : Visibility.Hidden;
            }
        }

        protected virtual void OnCancelled(EventArgs e)
        {
            if (this.Cancelled != null)
            {
                this.Cancelled(this, e);
            }
        }

        protected virtual void OnSubmitted(EventArgs e)
        {
            if (this.Submitted != null)
            {
                this.Submitted(this, e);
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.OnSubmitted(e);
        }

        private void ServerBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        public string ConnectionString
        {
            get
            {
                // Example: server ".\SQLEXPRESS", a type tagged "..._D", the file C:\data\app.mdf
                // and Windows sign-in give a Data Source, an AttachDbFilename and Integrated
                // Security=True. With no type chosen, the same name goes in as Initial Catalog
                // instead.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder {
                    DataSource = this.ServerName
                };
                if (this.IsAttached)
                {
                    builder.AttachDBFilename = this.DatabaseName;
                }
                else
                {
                    builder.InitialCatalog = this.DatabaseName;
                }
                if (this.IsWindowsAuthentication)
                {
                    builder.IntegratedSecurity = true;
                }
                else
                {
                    // For a SQL login the user ID and password are written into the returned
                    // string as they were typed.
                    builder.IntegratedSecurity = false;
                    builder.UserID = this.UserID;
                    builder.Password = this.Password;
                }
                return builder.ConnectionString;
            }
        }

        public string DatabaseName
        {
            get
            {
                return this.DatabaseBox.Text;
            }
        }

        public string Description
        {
            get
            {
                return this.DescriptionLabel.Text;
            }
            set
            {
                this.DescriptionLabel.Text = value;
            }
        }

        public bool IsAttached
        {
            get
            {
                // The database file type (tag ending in "_D") is attached; with no type chosen this
                // is false, so the database name is used as a catalog.
                return ((this.DatabaseTypeBox.SelectedValue != null) && this.DatabaseTypeBox.SelectedValue.ToString().EndsWith("_D"));
            }
        }

        public bool IsWindowsAuthentication
        {
            get
            {
                // With nothing chosen, Windows sign-in is assumed; otherwise the check looks for
                // "Windows" in the selected item's content.
                return ((this.AuthenticationBox.SelectedItem == null) || ((ContentControl) this.AuthenticationBox.SelectedItem).Content.ToString().Contains("Windows"));
            }
        }

        public string Password
        {
            get
            {
                return this.PasswordBox.Password;
            }
        }

        public string ServerName
        {
            get
            {
                return this.ServerBox.Text;
            }
        }

        public string UserID
        {
            get
            {
                return this.UserIDBox.Text;
            }
        }

        public string Title
        {
            get
            {
                return this.TitleLabel.Text;
            }
            set
            {
                this.TitleLabel.Text = value;
            }
        }
    }
}
