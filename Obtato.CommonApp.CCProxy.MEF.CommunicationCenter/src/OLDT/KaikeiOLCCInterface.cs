/*
 * Runs operations in a separately loaded assembly by reflection. Each Execute loads the assembly
 * at a path, looks up a type whose full name comes from a Resources string and finds its public
 * instance method named by CCMethod_Execute. It then creates the type through its parameterless
 * constructor and invokes the method with the arguments packed in order. KaikeiOLOpen2Notify takes
 * the path per call and serializes the result with JsonNetUtility; the three MEF-exported classes
 * read the path from CCPath, which must be set first. None of them owns anything to release, so
 * Dispose only sets a flag.
 */
using System;
using System.Reflection;
using Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using IKaikeiOLOpenNotify = Obtato.CommonApp.CCProxy.ModuleLoader.OLDT.IKaikeiOLOpenNotify;
using IKaikeiOLSaveTemporary = Obtato.CommonApp.CCProxy.ModuleLoader.OLDT.IKaikeiOLSaveTemporary;
using IKaikeiOLSynchronize = Obtato.CommonApp.CCProxy.ModuleLoader.OLDT.IKaikeiOLSynchronize;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT
{
    public class KaikeiOLOpen2Notify : IDisposable
    {
        private bool isDisposed;
        ~KaikeiOLOpen2Notify()
        {
            Dispose(false);
        }
        /// <summary>
        /// Nothing is owned here, so both explicit and finalizer calls just mark the object
        /// disposed. Execute does not check the flag and still works afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            isDisposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string Execute(IntPtr parent, string excludeKey, int state, string ccPath)
        {
            // Assembly.LoadFile requires an absolute path, and a relative, null or missing path
            // makes it throw before any lookup happens.
            var assembly = Assembly.LoadFile(ccPath);
            // GetType returns null when the name is not found, so the Resources string must match
            // the target type's full name, including its namespace.
            var inst = assembly.GetType(Resources.CCType_Open2Notify);
            // Only public instance methods are searched. Looking up by name alone throws
            // AmbiguousMatchException if the type has more than one overload of this name.
            var method = inst.GetMethod(Resources.CCMethod_Execute, BindingFlags.Public | BindingFlags.Instance);

            //パラメータを設定する
            object[] param = new object[]
            {
                parent, excludeKey, state
            };

            // The target type needs a public parameterless constructor, and a fresh instance is
            // created on every call, so no instance state carries over between calls.
            object invokeInstance = inst.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);

            // The array order must match the target parameters: handle, key, then state as a boxed
            // int. Exceptions thrown inside the target arrive wrapped in
            // TargetInvocationException. The returned object is serialized with JsonNetUtility
            // whatever its type.
            return JsonNetUtility.ToJsonString(method.Invoke(invokeInstance, param));
        }
    }

}

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT
{
    /// <summary>
    /// 会計OL連携メソッドを実行する
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(IKaikeiOLOpenNotify))]
    public class KaikeiOLOpenNotify : IKaikeiOLOpenNotify, IDisposable
    {
        private bool isDisposed;
        ~KaikeiOLOpenNotify()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            isDisposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// CCロード先を指定する
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// CCを実行のみ
        /// </summary>
        /// <param name="parent">親画面ハンドル</param>
        /// <param name="excludeKey">アプリから起動するときの自身のサブキー</param>
        /// <param name="state">画面の状態（=ObtatoDrive.CommonApp.CCProxy.KaikeiOLCCIF.OpenNotifyWindowState）</param>
        public void Execute(IntPtr parent, string excludeKey, int state)
        {
            // CCPath must be set beforehand; if it is null, LoadFile throws ArgumentNullException.
            var assembly = Assembly.LoadFile(CCPath);
            var inst = assembly.GetType(Resources.CCType_OpenNotify);
            var method = inst.GetMethod(Resources.CCMethod_Execute, BindingFlags.Public | BindingFlags.Instance);

            //パラメータを設定する
            object[] param = new object[]
            {
                parent, excludeKey, state
            };

            object invokeInstance = inst.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
            // Any return value of the target method is discarded, because this interface method is
            // void.
            method.Invoke(invokeInstance, param);
        }

    }
}

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT
{
    /// <summary>
    /// 会計OL連携一時保存時の処理メソッドを実行する
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(IKaikeiOLSaveTemporary))]
    public class KaikeiOLSaveTemporary : IKaikeiOLSaveTemporary, IDisposable
    {
        private bool isDisposed;
        ~KaikeiOLSaveTemporary()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            isDisposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// CCロード先を指定する
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// 一時保存ファイル作成を実行のみ
        /// </summary>
        /// <param name="parent">親画面ハンドル</param>
        /// <param name="excludeKey">アプリから起動するときの自身のサブキー</param>
        /// <param name="onlineDataPath">共通アプリにインストールされている、オンラインアプリケーションのメインアプリケーションへのフルパス</param>
        /// <param name="commentLabel">一時保存バックアップファイルに記載するコメントの内容</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string commentLabel)
        {
            // Same reflection sequence as KaikeiOLOpenNotify, but the type name comes from
            // CCType_SaveTemporary.
            var assembly = Assembly.LoadFile(CCPath);
            var inst = assembly.GetType(Resources.CCType_SaveTemporary);
            var method = inst.GetMethod(Resources.CCMethod_Execute, BindingFlags.Public | BindingFlags.Instance);

            //パラメータを設定する
            object[] param = new object[]
            {
                parent, excludeKey, onlineDataPath, commentLabel
            };

            object invokeInstance = inst.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
            // The target must return a bool, since the unboxing cast throws on null or any other
            // type. Arguments go in the order handle, key, onlineDataPath, commentLabel.
            return (bool)method.Invoke(invokeInstance, param);
        }


    }
}

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT
{
    /// <summary>
    /// 会計OL連携同期時の処理メソッドを実行する
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(IKaikeiOLSynchronize))]
    public class KaikeiOLSynchronize : IKaikeiOLSynchronize, IDisposable
    {
        private bool isDisposed;
        ~KaikeiOLSynchronize()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            isDisposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// CCロード先を指定する
        /// </summary>
        public string CCPath { get; set; }

        /// <summary>
        /// 同期後のデータへの差分ファイル作成を実行のみ
        /// </summary>
        /// <param name="parent">親画面ハンドル</param>
        /// <param name="excludeKey">アプリから起動するときの自身のサブキー</param>
        /// <param name="onlineDataPath">共通アプリにインストールされている、オンラインアプリケーションのメインアプリケーションへのフルパス</param>
        /// <param name="diffDataPath">生成された差分ファイルの出力先</param>
        /// <param name="carriedDataPath">今回の会計OL同期で移行されたデータの出力先</param>
        /// <param name="carriedDataLabel">carriedDataPathのデータに付加するラベル</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string diffDataPath, string carriedDataPath, string carriedDataLabel)
        {
            // Same lookup sequence, here for the CCType_Synchronize type; CCPath must already be
            // set.
            var assembly = Assembly.LoadFile(CCPath);
            var inst = assembly.GetType(Resources.CCType_Synchronize);
            var method = inst.GetMethod(Resources.CCMethod_Execute, BindingFlags.Public | BindingFlags.Instance);

            //パラメータを設定する
            object[] param = new object[]
            {
                parent, excludeKey, onlineDataPath, diffDataPath, carriedDataPath, carriedDataLabel
            };

            object invokeInstance = inst.GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
            // Six arguments must line up with the target signature in this order, and the result
            // is unboxed to bool, so a non-bool return throws.
            return (bool)method.Invoke(invokeInstance, param);
        }


    }
}
