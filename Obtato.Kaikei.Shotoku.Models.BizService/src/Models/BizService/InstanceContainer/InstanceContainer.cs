/*
 * Keeps IDisposable services under string keys; each entry holds either a ready object or a
 * concrete type with an optional factory. Resolve builds an entry's object on first request, using
 * the factory or else a public parameterless constructor. It then caches the object and returns it
 * on later calls, while a missing key or an unbuildable type yields null. Registering under a
 * taken name disposes the old entry first, ResetInstance disposes and rebuilds one object, and
 * Clear disposes everything. The default key is the interface's simple Name, and TInterface must
 * be an interface.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer
{
	public class InstanceContainer : IInstanceContainer
	{
        /// <summary>
        /// Each DataContainer owns its object: disposing the container disposes the object too.
        /// </summary>
        private IDictionary<string, DataContainer> instanceDictionary { get; set; }

		public InstanceContainer()
		{
            instanceDictionary = new Dictionary<string, DataContainer>();
		}

		public void RegisterInstance<TInterface>(TInterface instance) where TInterface : IDisposable
		{
			RegisterInstance<TInterface>(typeof(TInterface).Name, instance);
		}

        public void RegisterInstance<TInterface>(string name, TInterface instance) where TInterface : IDisposable
		{
            DisposeIfDuplicate<TInterface>(name);
            // Stores the runtime type, so ResetInstance can later rebuild this object only if that
            // type has a public parameterless constructor.
            instanceDictionary[name] = new DataContainer(instance, instance.GetType());
        }

        private void DisposeIfDuplicate<TInterface>(string name)
        {
            // Checked before the duplicate lookup, so a non-interface type argument throws
            // NotSupportedException and leaves any existing entry untouched.
            if (!typeof(TInterface).IsInterface)
            {
                throw new NotSupportedException();
            }
            if (instanceDictionary.Keys.ToList().Exists(n => n == name))
            {
                //重複する場合は削除（dispose）
                instanceDictionary[name].Dispose();
            }
        }
     
        public void RegisterType<TInterface, TInstance>()
            where TInterface : IDisposable
            where TInstance : TInterface, new()
        {
            RegisterType<TInterface, TInstance>(typeof(TInterface).Name);
        }

        public void RegisterType<TInterface, TInstance>(string name)
            where TInterface : IDisposable
            where TInstance : TInterface, new()
        {
            // A null factory makes CreateInstance build the object by reflection through its
            // parameterless constructor.
            RegisterType<TInterface, TInstance>(name, null);
        }

        public void RegisterType<TInterface, TInstance>(Func<IDisposable> createInstanceFunc)
            where TInterface : IDisposable
            where TInstance : TInterface
        {
            // Resolve casts whatever the factory returns to TInterface, which throws
            // InvalidCastException if that object does not implement it.
            RegisterType<TInterface, TInstance>(typeof(TInterface).Name, createInstanceFunc);
        }

        public void RegisterType<TInterface, TInstance>(string name, Func<IDisposable> createInstanceFunc)
            where TInterface : IDisposable
            where TInstance : TInterface
        {
            DisposeIfDuplicate<TInterface>(name);
            // No object yet; it is created on the first Resolve of this name.
            instanceDictionary[name] = new DataContainer(null, typeof(TInstance), createInstanceFunc);
        }

        public TInterface Resolve<TInterface>() where TInterface : IDisposable
		{
            return Resolve<TInterface>(typeof(TInterface).Name);
		}

        public TInterface Resolve<TInterface>(string name) where TInterface : IDisposable
		{
            if (!typeof(TInterface).IsInterface)
            {
                throw new NotSupportedException();
            }

            //対象がなければnullを返す
            if (!instanceDictionary.Keys.ToList().Exists(k => k == name))
            {
                return default(TInterface);
            }

            // The built object is stored in the entry, so later Resolve calls return the same
            // object.
            if (instanceDictionary[name].Instance == null)
			{
                IDisposable instance;
                if (!CreateInstance(out instance, name))
                {
                    //インスタンスがコンストラクタもcreateInstanceFuncもなければnullを返す
                    return default(TInterface);
                }
				instanceDictionary[name].Instance = instance;
			}
            // If the name was registered for a different interface, this cast throws
            // InvalidCastException.
            return (TInterface)instanceDictionary[name].Instance;
		}

        private bool CreateInstance(out IDisposable instance, string name)
        {
            // A factory takes precedence over the constructor. A factory that returns null still
            // counts as success, so Resolve returns null and tries the factory again on the next
            // call.
            if (instanceDictionary[name].CreateInstanceFunc != null)
            {
                //createInstanceFuncが指定されていたらそのfuncを実行
                instance = instanceDictionary[name].CreateInstanceFunc();
            }
            else
            {
                //コンストラクタの取得
                var constructor = instanceDictionary[name].InstanceType.GetConstructor(Type.EmptyTypes);
                // Only public instance constructors with no parameters are found, so a type with
                // only parameterized or non-public constructors makes Resolve return null.
                if (constructor == null)
                {
                    //インスタンスがコンストラクタもcreateInstanceFuncもなければfalseを返す
                    instance = null;
                    return false;
                }

                //コンストラクタをもとにインスタンス作成
                instance = (IDisposable)constructor.Invoke(null);
            }
            return true;
        }

        /// <summary>
        /// Finds the entry by reference equality with obj and removes it without disposing it, so
        /// the caller stays responsible for disposing obj.
        /// </summary>
        public void Teardown(IDisposable obj)
		{
            var key = string.Empty;
            foreach (KeyValuePair<string, DataContainer> data in instanceDictionary)
            {
                if (data.Value.Instance == obj)
                {
                    key = data.Key;
                    break;
                }
            }
            instanceDictionary.Remove(key);
		}
        /// <summary>
        /// Callers still holding obj have a disposed object afterwards and must call Resolve again
        /// to get the replacement.
        /// </summary>
        public void ResetInstance(IDisposable obj)
		{
            var key = string.Empty;
            foreach (KeyValuePair<string, DataContainer> data in instanceDictionary)
            {
                if (data.Value.Instance == obj)
                {
                    key = data.Key;
                    break;
                }
            }
            // An empty key means no entry holds obj, so nothing is disposed or rebuilt.
            if (!string.IsNullOrEmpty(key))
            {
                //現在のインスタンスをdispose
                instanceDictionary[key].Instance.Dispose();

                //インスタンスをつくりなおして代入
                IDisposable instance;
                // If rebuilding fails, the entry is left without an instance and later Resolve
                // calls return null.
                if (CreateInstance(out instance, key))
                {
                    instanceDictionary[key].Instance = instance;
                }
                else
                {
                    instanceDictionary[key].Instance = null;
                }
            }
		}

		public void Clear()
		{
            //clear時は中のインスタンスのdisposeも行う
			foreach (var data in instanceDictionary)
			{
                if (data.Value != null)
                {
                    data.Value.Dispose();
                }
			}
            // Registrations are removed along with the objects, so every later Resolve returns
            // null until names are registered again.
            instanceDictionary.Clear();
		}

        private class DataContainer : IDisposable
        {
            public IDisposable Instance { get; set; }
            public Type InstanceType { get; set; }
            public Func<IDisposable> CreateInstanceFunc { get; protected set; }

            public DataContainer(IDisposable instance, Type instanceType)
            {
                Instance = instance;
                InstanceType = instanceType;
                //createInstanceFuncが指定されていない場合、nullをセットする
                CreateInstanceFunc = null;
            }

            public DataContainer(IDisposable instance, Type instanceType, Func<IDisposable> createInstanceFunc)
                : this(instance, instanceType)
            {
                CreateInstanceFunc = createInstanceFunc;
            }

            #region *** IDisposable メンバ ***
            private bool disposed;

            //オブジェクトを破棄する
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            //実際の処理
            void Dispose(bool disposing)
            {
                //すでに破棄済みの時は何もしない
                if (disposed)
                    return;

                // Set before Instance is disposed, so a repeated or reentrant Dispose call returns
                // immediately.
                disposed = true;

                //Dispose()メソッド内で呼ばれた時だけインスタンスを破棄する
                if (disposing)
                {
                    if (Instance != null)
                    {
                        Instance.Dispose();
                        Instance = null;
                    }
                }

                // Clearing the type and factory means a disposed entry can no longer build an
                // object.
                InstanceType = null;
                CreateInstanceFunc = null;
            }
            //デストラクタ
            ~DataContainer()
            {
                // Passes false because during finalization Instance may already have been
                // finalized and must not be touched.
                Dispose(false);
            }

            #endregion
        }
    }
}
