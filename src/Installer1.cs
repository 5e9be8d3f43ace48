using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace Installer2011
{
    [System.ComponentModel.RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {


        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Installer1()
        {
            InitializeComponent();
        }

        public override void Uninstall(IDictionary savedState)
        {
            String appArgs = Context.Parameters["prgargs"];
            this.StartFsm(appArgs);

            base.Uninstall(savedState);
        }

        

        private void StartFsm(String args)
        {
            String instPath = Context.Parameters["targetdir"];
            Process proc = new System.Diagnostics.Process();

            String _appName = Context.Parameters["prgname"];
            String sFSM_FiloConstuction = Path.Combine(instPath, "Zennelia.Software");
            sFSM_FiloConstuction = Path.Combine(sFSM_FiloConstuction, _appName);

            if (File.Exists(sFSM_FiloConstuction))
            {
                if (Context.Parameters["UILevel"] == "2")
                {
                    args = "/uninstallfrilo";
                }
                ProcessStartInfo processStartInfo = new ProcessStartInfo(sFSM_FiloConstuction);
                processStartInfo.Arguments += args;

                proc.StartInfo = processStartInfo;
                proc.StartInfo.FileName = sFSM_FiloConstuction;
                proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(sFSM_FiloConstuction);
                proc.StartInfo.CreateNoWindow = false;
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.RedirectStandardOutput = false;
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                proc.Start();
                proc.WaitForExit();
            }

        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            String args;

            if (Context.Parameters.Count > 0)
            {
                System.Console.WriteLine("Context Property : ");
                foreach (String key in Context.Parameters.Keys)
                {
                    System.Console.WriteLine(Context.Parameters[key]);
                }
            }
            args = Context.Parameters["prgargs"];
            String setupType = Context.Parameters["setuptype"];
            if (!String.IsNullOrEmpty(setupType))
            {
                args = args + " /" + setupType;
            }

            StartFsm(args);
        }
        
        
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
        }


        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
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
