/*
 * Shows a tray balloon warning that three wrong logins block the user for an hour, defines a
 * connection event carrying a return code and error text, and reads per-user string settings from
 * a fixed registry key.
 */
namespace JalriZo {
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    internal class ClassShowBaloon {
        public void Show() {
            IContainer container = new Container();
            NotifyIcon icon = new NotifyIcon(container);
            // The icon file is expected in the same folder as the executing assembly.
            icon.Icon = new System.Drawing.Icon(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DORVOTRO.ico");
            icon.Visible = true;
            icon.BalloonTipText = "3-ჯერ არასწორი მომხამრებლის ან პაროლის მითითების შემდეგ მომხმარებელი დროებით იბლოკება. განბლოკვა ხდება ერთი საათის შემდეგ.\r\nIn case user enters wrong user name or password more than 3 times he/she is blocked. Unblock period is one hour.";
            icon.BalloonTipTitle = "DORVOTRO Communicator";
            // The icon only carries the balloon, so it leaves the tray once the balloon is gone.
            icon.BalloonTipClosed += delegate { container.Dispose(); };
            icon.BalloonTipClicked += delegate { container.Dispose(); };
            // The 1000 ms timeout is a request, since Windows applies its own limits to balloon
            // display time.
            icon.ShowBalloonTip(1000);
        }
    }
    public class Communation {
        public event PCBConnectionEventHandler PCBConnectionEvent;
        protected virtual void OnPCBConnection(PCBConnectionArgs e) {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            this.PCBConnectionEvent?.Invoke(this, e);
        }

        public string GetRegistry(string ValueName, string DefaultValue = "", bool CreateIfNotExists = false) {
            // GetValue gives null when the key or value is missing, and a non-string value there
            // makes the cast throw. For example, a missing value with default "x" and
            // CreateIfNotExists true writes "x" and returns "x", while a stored empty string is
            // returned as it is.
            string str = (string)Registry.GetValue("HKEY_CURRENT_USER\\DorvotroAccounting", ValueName, null);
            if (str == null) {
                str = DefaultValue;
                if (CreateIfNotExists) {
                    Registry.SetValue("HKEY_CURRENT_USER\\DorvotroAccounting", ValueName, DefaultValue);
                }
            }
            return str;
        }
    }
    public delegate void PCBConnectionEventHandler(object sender, PCBConnectionArgs e);
    /// <summary>
    /// Both fields can still be changed through their setters after construction.
    /// </summary>
    public class PCBConnectionArgs : EventArgs {
        private int _RetCode;
        private string _ErrorDesctription;

        public PCBConnectionArgs(int RetCode, string ErrorDesctription) {
            this._RetCode = RetCode;
            this._ErrorDesctription = ErrorDesctription;
        }

        public int RetCode {
            get {
                return this._RetCode;
            }
            set {
                this._RetCode = value;
            }
        }

        public string ErrorDesctription {
            get {
                return this._ErrorDesctription;
            }
            set {
                this._ErrorDesctription = value;
            }
        }
    }
}
