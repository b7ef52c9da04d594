/*
 * Wraps one native CDataCtrlAdapter, created by the field initializer at construction, and asks it
 * whether a database is open. Once Release has deleted the native object, IsOpenDatabase throws
 * ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public class DataCtrlAdapter : MarshalByRefObject, IDataCtrlAdapter
	{
		private unsafe void ThrowIfDisposed()
		{
			if (m_pAdapter == null)
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
		}

		private unsafe CDataCtrlAdapter* m_pAdapter = Module1.NewCDataCtrlAdapter();

		public unsafe DataCtrlAdapter()
		{
		}

		private void Destroy()
		{
			Release();
		}

		private unsafe void Release()
		{
			// The lock and the null check let only one caller delete the native object; later
			// calls find null and return.
			lock (this)
			{
				CDataCtrlAdapter* pAdapter = m_pAdapter;
				
				if (pAdapter != null)
				{
					Module1.deleteCDataCtrlAdapter(pAdapter);
					m_pAdapter = null;
				}
			}
		}

		public virtual unsafe bool IsOpenDatabase
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ThrowIfDisposed();
				return Module1.isOpenDatabase(m_pAdapter);
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
		{
			// Both branches end in Release.
			if (d)
			{
				Destroy();
			}
			else
			{
				Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
