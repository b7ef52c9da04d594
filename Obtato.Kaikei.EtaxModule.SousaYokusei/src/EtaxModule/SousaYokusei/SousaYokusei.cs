/*
 * Runs an external program and blocks the caller behind a modal dialog until that program exits.
 * StartETaxModule delegates to CallETaxModule, which builds the dialog over the caller's window
 * handle, starts the process and then calls ShowDialog. The dialog refuses to close, so it is
 * normally closed by EtaxProcessExited, which reaches it through the shared dlg field. Failures
 * are logged and reported as false rather than thrown.
 */
using log4net;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Obtato.Kaikei.EtaxModule.SousaYokusei.View;

namespace Obtato.Kaikei.EtaxModule.SousaYokusei
{
    [ComVisible(true)]
    [Guid("7CB91F05-3F67-4C17-8251-1EA2F30D3F17")]
    public class SousaYokusei : ISousaYokusei
    {
        private static readonly ILog Log = Logger.Logger.GetLogger();

        private SousaYokuseiDialog dlg;

        public SousaYokusei()
        {
        }

        public bool StartETaxModule(IntPtr parent, string uri, string args, out int eTaxModuleExitStatus)
        {
            if (!CallETaxModule(uri, args, parent, out eTaxModuleExitStatus))
            {
                Log.Error("確定申告e-Taxモジュール起動失敗");
                return false;
            }
            return true;
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public bool CallETaxModule(string uri, string args, IntPtr parent, out int eTaxModuleExitStatus)
        {
            // Assigned first so the out value is defined on every false return, where it stays 0.
            eTaxModuleExitStatus = 0;

            try
            {
                // Created before the process starts, because the Exited handler reads this field
                // and must find the dialog that ShowDialog will show.
                dlg = new SousaYokuseiDialog(parent);

                using (var p = new Process())
                {
                    // Must be set, together with the Exited handler, before Start, or the exit
                    // raises no event and nothing closes the dialog.
                    p.EnableRaisingEvents = true;
                    p.StartInfo.FileName = uri;
                    p.StartInfo.Arguments = args;
                    p.Exited += EtaxProcessExited;

                    if (!p.Start())
                    {
                        Log.Error("確定申告e-Taxモジュールのプロセス開始失敗");
                        return false;
                    }

                    dlg.ShowDialog();

                    // Reached only after the dialog has closed, which normally happens once the
                    // process has exited, so ExitCode can be read.
                    eTaxModuleExitStatus = p.ExitCode;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }

            return true;
        }

        private void EtaxProcessExited(object sender, EventArgs e)
        {
            try
            {
                // Exited is raised off the dialog's UI thread, so the changes go through its
                // Dispatcher. Clearing DontClose first lets the DialogResult assignment close the
                // window and return ShowDialog.
                dlg.Dispatcher.Invoke(() =>
                {
                    dlg.DontClose = false;
                    dlg.DialogResult = false;
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
