/*
 * Adapts the shared ShellProxy to the frame-window interfaces for one boot module and one owner
 * window handle. Each member forwards to ShellProxy, and Activate and Show both ask it to show the
 * stored module over the stored owner. Because the events forward their add and remove accessors,
 * handlers are held by ShellProxy itself, so every wrapper built on the same proxy shares its
 * subscribers and the shell it controls.
 */
using System;
using System.ComponentModel;
using log4net;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	internal class FrameWindow : IFrameWindow2
	{
		internal readonly ShellProxy _shellProxy;
		internal readonly BOOT_MODULE _bootVisual;
		internal readonly IntPtr _hwndOwner;
		public FrameWindow(ShellProxy shellProxy, BOOT_MODULE bootVisual, IntPtr hwndOwner)
		{
			_shellProxy = shellProxy;
			_bootVisual = bootVisual;
			_hwndOwner = hwndOwner;
		}

		#region IFrameWindow メンバ
		public void Activate()
		{
			this._shellProxy.Show(this._bootVisual, this._hwndOwner);
		}

		public bool CanClose(bool supressQuery)
		{
			return this._shellProxy.CanClose(supressQuery);
		}

		/// <summary>
		/// The handler is attached to ShellProxy directly, so removing it through any wrapper on
		/// the same proxy detaches it.
		/// </summary>
		public event EventHandler Closed
		{
			add{ this._shellProxy.Closed += value; }
			remove{ this._shellProxy.Closed -= value; }
		}

		public void ForceClose()
		{
			this._shellProxy.ForceClose();
		}

		public bool IsWindow
		{
			get { return this._shellProxy.IsWindow; }
		}

		public void Show()
		{
			this._shellProxy.Show(this._bootVisual, this._hwndOwner);
		}
		#endregion

		#region IShotokuEvents メンバ

		public event EventHandler NotifyGenkaShokyakuListScreen
		{
			add { this._shellProxy.NotifyGenkaShokyakuListScreen += value; }
			remove { this._shellProxy.NotifyGenkaShokyakuListScreen -= value; }
		}

		#endregion

		#region IFrameWindow2 メンバ
		public void ForceCloseAsync()
		{
			this._shellProxy.ForceCloseAsync();
		}
		public event AsyncCompletedEventHandler ForceCloseCompleted
		{
			add { this._shellProxy.ForceCloseCompleted += value; }
			remove { this._shellProxy.ForceCloseCompleted -= value; }
		}
		#endregion

		#region IFrameWindow2 メンバ

		public void SetShellEnabled(bool isEnabled)
		{
			this._shellProxy.SetShellEnabled(isEnabled);
		}

		#endregion
	}
}
