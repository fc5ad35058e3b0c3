using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;

namespace NgenInstaller
{
	/// <summary>
	/// Makes installutil and setup projects run this installer.
	/// </summary>
	[System.ComponentModel.RunInstaller(true)]
	public class NgenInstaller : Installer
	{
		private System.ComponentModel.IContainer components = null;

		public NgenInstaller()
		{
			InitializeComponent();
		}

		protected override void OnBeforeInstall(IDictionary savedState)
		{
			// Process name is matched without the ".exe" extension; no match yields an empty list
			// and nothing is killed. Kill throws if a process exits first or access is denied; each
			// killed process is waited for, so its files are free before the install goes on.
			Process.GetProcessesByName("X10nets").ToList().ForEach(P => { P.Kill(); P.WaitForExit(); });
			base.OnBeforeInstall(savedState);
		}

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			Process.GetProcessesByName("X10nets").ToList().ForEach(P => { P.Kill(); P.WaitForExit(); });
			base.OnBeforeUninstall(savedState);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
