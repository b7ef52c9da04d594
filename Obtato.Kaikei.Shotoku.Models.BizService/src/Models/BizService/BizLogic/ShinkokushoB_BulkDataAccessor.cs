/*
 * Stores and loads arbitrarily large objects in fixed-size table records through
 * IKsbShinkokushoAdapter. Saving serializes the object into one memory stream and splits it across
 * consecutive record ids from start_id, then deletes leftover records after the last one written.
 * Loading concatenates consecutive records until a short one appears and deserializes the result.
 * Two serializer families share this path: BinaryFormatter for general data, read back through
 * CustomDeserializationBinder, and DataContractSerializer for form data, whose format depends on
 * whether the id reaches 加入団体名_StartId. Every adapter call runs through the base Execute guard.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Json;
    using System.IO;
    using System.Linq;
    using System.ServiceModel.Channels;
    using System.Xml;
    using Obtato.Kaikei.Shotoku.Contract;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Message = Obtato.Kaikei.Shotoku.Data.ServiceResources;
    using ShinkokushoBModel = Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel;
    using System.Runtime.Serialization;
    using log4net;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using Obtato.Kaikei.Logger;

    public class ShinkokushoB_BulkDataAccessor : DisposableBase, IShinkokushoB_BulkDataAccessor
    {
        private static readonly ILog _log = Logger.GetLogger();

        private IInstanceContainer container;

        private IKsbShinkokushoAdapter ksbAdapter;

        public ShinkokushoB_BulkDataAccessor(IInstanceContainer container)
            : base(container)
        {
            this.container = container;
            this.ksbAdapter = this.container.Resolve<IKsbShinkokushoAdapter>();
        }

        /// <summary>
        /// データベース保存
        /// </summary>
        /// <remarks>
        /// <paramref name="start_id"/>の部分はほぼ常に0であろう
        /// </remarks>
        /// <typeparam name="Type"></typeparam>
        /// <param name="start_id"></param>
        /// <param name="end_id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">保存時のサイズが不正な場合</exception>
        /// <exception cref="System.InvalidOperationException">保存に失敗した場合</exception>
        public bool データベースへの保存<Type>(int start_id, int end_id, Type data)
        {
            // The writer argument is ignored; BinaryFormatter writes straight to the memory
            // stream.
            var binaryFormatter = new BinaryFormatter();

            // 委譲作成
            Action<MemoryStream, XmlDictionaryWriter, Type> action = (m, w, d) =>
            {
                binaryFormatter.Serialize(m, d);
            };
            return SaveData(start_id, end_id, data, action);
        }

        /// <summary>
        /// データベースから読み込み
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="id">対象ID</param>
        /// <param name="data">対象データ</param>
        /// <returns>True:成功/False:該当IDに該当データなし</returns>
        /// <exception cref="System.ArgumentException">保存時のサイズが不正な場合</exception>
        /// <exception cref="System.InvalidOperationException">保存に失敗した場合</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">シリアル化に失敗した場合</exception>
        public bool データベースからの読み込み<Type>(int id, out Type data)
            where Type : new()
        {
            var binaryFormatter = new BinaryFormatter();
            // The binder rewrites the assembly and type names recorded in the stream before they
            // are resolved; see CustomDeserializationBinder.
            binaryFormatter.Binder = new CustomDeserializationBinder();

            // 委譲作成
            Func<MemoryStream, XmlDictionaryReader, Type> func =
                (m, xr) =>
                {
                    return (Type)binaryFormatter.Deserialize(m);
                };

            return ReadData(id, out data, func);
        }

        /// <summary>
        /// データベース保存（帳票情報）
        /// </summary>
        /// <remarks>
        /// <paramref name="start_id"/>の部分はほぼ常に0であろう
        /// </remarks>
        /// <typeparam name="Type"></typeparam>
        /// <param name="start_id"></param>
        /// <param name="end_id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">保存時のサイズが不正な場合</exception>
        /// <exception cref="System.InvalidOperationException">保存に失敗した場合</exception>
        public bool 帳票データの保存<Type>(int start_id, int end_id, Type data)
        {
            DataContractUtil.ValidateDataContract<Type>();
            var serializer = new DataContractSerializer(typeof(Type));

            // 委譲作成
            Action<MemoryStream, XmlDictionaryWriter, Type> action = (m, w, d) =>
            {
                // The format is chosen from start_id, so the data must be read back with that same
                // id for 帳票データの読み込み to pick the matching reader. At or above the threshold the
                // object is written as binary XML through w. It is then flushed so the bytes reach
                // the stream before SaveData measures its length. Below the threshold, plain
                // serializer output goes to the stream directly.
                if (IsNewChohyoType(start_id))
                {
                    serializer.WriteObject(w, d);
                    w.Flush();
                }
                else
                {
                    serializer.WriteObject(m, d);
                }
            };

            return SaveData(start_id, end_id, data, action);
        }

        /// <summary>
        /// データベースから読み込み（帳票情報）
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="id">対象ID</param>
        /// <param name="data">対象データ</param>
        /// <returns>True:成功/False:該当IDに該当データなし</returns>
        /// <exception cref="System.ArgumentException">保存時のサイズが不正な場合</exception>
        /// <exception cref="System.InvalidOperationException">保存に失敗した場合</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">シリアル化に失敗した場合</exception>
        public bool 帳票データの読み込み<Type>(int id, out Type data)
            where Type : new()
        {
            DataContractUtil.ValidateDataContract<Type>();
            var serializer = new DataContractSerializer(typeof(Type));

            // 委譲作成
            Func<MemoryStream, XmlDictionaryReader, Type> func =
                (m, r) =>
                {
                    // Same threshold as the save path: ids from 加入団体名_StartId up are read through
                    // the binary XML reader, lower ids as plain serializer output from the stream.
                    return IsNewChohyoType(id) ?
                        (Type)serializer.ReadObject(r) :
                        (Type)serializer.ReadObject(m);
                };

            return ReadData(id, out data, func);
        }

        private bool IsNewChohyoType(int id)
        {
            return id >= ShinkokushoBModel.データベース設定.加入団体名_StartId;
        }

        /// <summary>
        /// データベースから読み込み
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns>True:成功/False:該当IDに該当データなし</returns>
        /// <exception cref="System.ArgumentException">保存時のサイズが不正な場合</exception>
        /// <exception cref="System.InvalidOperationException">保存に失敗した場合</exception>
        /// <exception cref="System.Runtime.Serialization.SerializationException">シリアル化に失敗した場合</exception>
        private bool ReadData<Type>(int id, out Type data, Func<MemoryStream, XmlDictionaryReader, Type> DeserializeAction)
            where Type : new()
        {
            // The out parameter gets a fresh instance, which is what the caller sees when false is
            // returned for missing data or a failed deserialization.
            data = new Type();

            using (var loadMem = new MemoryStream())
            using (var r = XmlDictionaryReader.CreateBinaryReader(loadMem, XmlDictionaryReaderQuotas.Max))
            {
                // SQL格納データから取得
                var readId = id;

                // Appends consecutive records starting at id into one stream, and a record shorter
                // than _1レコード最大サイズ ends the read. If the data filled its last record exactly, the
                // loop reads the next id as well. It stops only when that read is short, which
                // relies on no stale record following; SaveData's Cleanup arranges this.
                do
                {
                    var readSize = Execute(() =>
                    {
                        // readId is captured by the lambda, so each iteration reads the id current
                        // at that moment.
                        return ksbAdapter.GetTable(readId, loadMem);
                    });

                    if (readSize < ShinkokushoBModel.データベース設定._1レコード最大サイズ)
                    {
                        // 最終取得
                        break;
                    }
                    readId++;
                } while (true);

                // Every read returned nothing, so there is no stored data for this id.
                if (0 == loadMem.Length)
                {
                    // 該当データなし
                    _log.Debug("data length is 0");
                    return false;
                }

                // Rewound so deserialization starts at the first byte rather than at the end left
                // by the appends.
                loadMem.Position = 0;

                try
                {
                    data = DeserializeAction(loadMem, r);
                }
                catch (SerializationException ex)
                {
                    // Only SerializationException is logged and turned into false; other exception
                    // types propagate to the caller.
                    _log.Debug("Serialize failure", ex);
                    _log.Debug(string.Format("SerializeTargetType:{0}", typeof(Type)));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 保存データ共通処理部
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="start_id"></param>
        /// <param name="end_id"></param>
        /// <param name="data"></param>
        /// <param name="SerializeAction"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool SaveData<Type>(int start_id, int end_id, Type data, Action<MemoryStream, XmlDictionaryWriter, Type> SerializeAction)
        {
            int id;

            using (var saveMem = new MemoryStream())
            using (var w = XmlDictionaryWriter.CreateBinaryWriter(saveMem))
            {
                // 整形
                SerializeAction(saveMem, w, data);

                // コピーサイズ計算
                saveMem.Position = 0;

                // 複数テーブル分割保存に対応
                var count = (int)saveMem.Length / ShinkokushoBModel.データベース設定._1レコード最大サイズ;
                // Example: with record size R and a serialized length of 2R + 10, count is 2 and
                // amarisize is 10. Records start_id through start_id+2 are then needed, so end_id
                // must be at least start_id + 2.
                var amarisize = (int)saveMem.Length % ShinkokushoBModel.データベース設定._1レコード最大サイズ;

                // 保存に必要なレコード数
                var needSavedTable_ID = start_id + count - 1;

                // 余りが存在する場合はテーブル数に加算
                // 例：1バイトを保存する場合でも1テーブルは使用する。数が0だと欠損モノの処理が煩雑になる
                if (0 < amarisize)
                {
                    needSavedTable_ID++;
                }
                else
                {
                    // 余列は0バイト以上.._1 最大レコードサイズ未満なので
                    // 余りバイト数が0の時は1レコードの保存を行わないようにする。
                }

                // The range check runs before any write, so an oversized object leaves existing
                // records untouched; ArgumentOutOfRangeException derives from ArgumentException.
                if (end_id < needSavedTable_ID)
                {
                    throw new ArgumentOutOfRangeException("保存するデータサイズが制限を超えています。");
                }

                // id is captured by the write lambdas below and advanced after each successful
                // write, so it ends one past the last record written and Cleanup starts there.
                id = start_id;

                // Each full chunk goes to SetTable from the same stream. A false result ends the
                // save at once, returning false without cleanup and with earlier records already
                // written.
                for (int i = 0; i < count; i++)
                {
                    if (!Execute(() =>
                    {
                        return ksbAdapter.SetTable(id, saveMem, ShinkokushoBModel.データベース設定._1レコード最大サイズ);
                    }))
                    {
                        return false;
                    }
                    id++;
                }

                // The partial last chunk gets its own record. For an empty object, count and
                // amarisize are both 0, nothing is written, and Cleanup clears records from
                // start_id on.
                if (0 < amarisize)
                {
                    // データが余っている場合マーシャル
                    if (!Execute(() =>
                    {
                        return ksbAdapter.SetTable(id, saveMem, amarisize);
                    }))
                    {
                        return false;
                    }
                    id++;
                }
            }

            // あまりゴミを削除
            Cleanup(id, end_id);

            return true;
        }

        protected virtual void Cleanup(int startId, int endId)
        {
            // Deletes from startId toward endId and stops at the first id holding no data, so only
            // a contiguous run of stale records right after the new data is removed.
            for (int i = startId; i <= endId; i++)
            {
                if (!帳票データの削除(i)) break;
            }
        }

        /// <summary>
        /// 帳票の削除を行います。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool 帳票データの削除(int id)
        {
            // 対象データがあるかチェック
            using (var loadMem = new MemoryStream())
            {
                // The record is read into a throwaway stream only to test for data; a size of zero
                // or less means nothing to delete, so false is returned.
                if (Execute(() =>
                {
                    return ksbAdapter.GetTable(id, loadMem) <= 0;
                }))
                {
                    return false;
                }
            }

            帳票データの削除_Impl(id);

            return true;
        }

        /// <summary>
        /// Virtual so a subclass can change how a record is removed; 帳票データの削除 calls it only after
        /// confirming the record has data.
        /// </summary>
        protected virtual void 帳票データの削除_Impl(int id)
        {
            Execute(() =>
            {
                this.ksbAdapter.DelTable(id);
            });
        }

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // The adapter is disposed only on an explicit Dispose, and during finalization it
                // is left alone.
                if (disposing && this.ksbAdapter != null)
                {
                    this.ksbAdapter.Dispose();
                    this.ksbAdapter = null;
                }

                this._disposed = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Redirects type resolution during BinaryFormatter reads. Any assembly name starting with
    /// "Obtato" is replaced by the full name of the assembly containing MinusSignType. The type
    /// name is converted by AssebmblyInfoConverter, and the Obtato.App.Kaikei.Plugin.VelleVex.Data
    /// namespace is mapped to Obtato.Kaikei.Shotoku.Data.
    /// </summary>
    public class CustomDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type returntype = null;

            // アセンブリ名を取得
            var asmName = System.Reflection.Assembly.GetAssembly(typeof(Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType)).FullName;

            if (assemblyName.StartsWith("Obtato"))
            {
                assemblyName = asmName;
            }

            // Obtato.App.Kaikei.Plugin.VelleVex -> Obtato.Kaikei.Shotokuに変える
            typeName = AssebmblyInfoConverter.ConvertVelleVex11ToObtatoAssemblyName(typeName, asmName);
            typeName = typeName.Replace("Obtato.App.Kaikei.Plugin.VelleVex.Data", "Obtato.Kaikei.Shotoku.Data");

            // mscorlib types are looked up by type name alone; all others use the name combined
            // with the possibly replaced assembly name.
            if (!assemblyName.StartsWith("mscorlib"))
            {
                returntype = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
            }
            else
            {
                returntype = Type.GetType(string.Format("{0}", typeName));
            }

            // This Type.GetType overload does not throw for an unknown type, so an unresolved name
            // yields null.
            return returntype;
        }
    }
}
