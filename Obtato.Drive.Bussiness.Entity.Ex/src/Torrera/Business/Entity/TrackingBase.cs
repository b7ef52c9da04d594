/*
 * Adds change tracking to entities. Callers pass a property name to SendPropertyChanged, which
 * sets EntityState from the LINQ to SQL mapping attributes on that property and then notifies
 * listeners. IsInitialize switches the state update off. The serialization callbacks set it to
 * true when serializing or deserializing starts and back to false when it ends, so property writes
 * made during that time leave EntityState as it was. New instances start in StateType.Default.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Reflection;
using System.Runtime.Serialization;

namespace Torrera.Business.Entity
{
    [DataContract()]
    [Serializable]
    public class TrackingBase : PlainBase, INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Protected members staff
        /// <summary>
        /// To be defined by the derived class
        /// </summary>
        protected virtual void Initialize()
        {
        }
        #endregion

        #region クラス初期化および初期化処理
        /// <summary>Constructor</summary>
        protected TrackingBase()
        {
            EntityState = StateType.Default;
        }
        #endregion

        #region シリアライズイベント
        [EditorBrowsable(EditorBrowsableState.Never), OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            //逆方向プロパティー参照によるスタックオーバーフローを防ぐため、Loadedイベントの発生開始直前にInitialize()メソッドを呼び出す
            IsInitialize = true;
            // Initialize runs before members are restored, and IsInitialize is already true, so
            // any notifications raised from what it assigns do not move EntityState.
            Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never), OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            //逆方向プロパティー参照によるスタックオーバーフローを防ぐため、Loadedイベントの発生終了直後にIsInitializeをfalseに設定する
            IsInitialize = false;
        }

        [EditorBrowsable(EditorBrowsableState.Never), OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            //シリアライズ開始時にIsInitializeをtrueにする。
            IsInitialize = true;
        }
        [EditorBrowsable(EditorBrowsableState.Never), OnSerialized]
        private void OnSerialized(StreamingContext context)
        {
            //シリアライズ終了時にIsInitializeをfalseに戻す。
            IsInitialize = false;
        }
        #endregion

        #region バインディングがらみ
        /// <summary>エンティティの状態を取得または設定します。</summary>
        [DataMember()]
        public virtual StateType EntityState { get; set; }

        /// <summary>
        /// コンストラクタで初期化処理の際にStateType.Default以外に振り切るために使う
        /// </summary>
        protected Boolean IsInitialize { get; set; }
        #endregion

        #region INotifyPropertyChanging メンバ
        /// <summary>プロパティの値が変更される前に発生します。</summary>
        public virtual event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// One shared instance serves every PropertyChanging call, so no property name is reported
        /// and nothing is allocated per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>Invokes the "PropertyChanging" event.</summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        /// <summary>プロパティの値が変更された後に発生します。</summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>Invokes the "PropertyChanged" event.</summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // propertyName must name a public property of the runtime type. The property found
            // here drives the attribute checks below.
            PropertyInfo currentProperty = GetType().GetProperty(propertyName);

            if (!IsInitialize)
            {
                // Get the properties which have the ColumnAttribute.
                // This will give us the Primary key properties
                ColumnAttribute columnAttribute = (ColumnAttribute)Attribute.GetCustomAttribute(((MemberInfo)currentProperty), typeof(ColumnAttribute), true);

                // Branch order matters. Writing a primary-key column always marks the entity
                // Added, even when it is Modified. An Unchanged entity becomes Modified on any
                // non-association property. A Default entity becomes Added on a non-key column.
                // Examples: an Unchanged entity with Name set becomes Modified; a Default entity
                // with Name set becomes Added; a Default entity with an association set stays
                // Default.
                if (columnAttribute != null && columnAttribute.IsPrimaryKey)
                {
                    EntityState = StateType.Added;
                }
                else if (EntityState.Equals(StateType.Unchanged) && !Attribute.IsDefined(((MemberInfo)currentProperty), typeof(AssociationAttribute), true))
                {
                    EntityState = StateType.Modified;
                }
                else if (columnAttribute != null && !columnAttribute.IsPrimaryKey)
                {
                    // Only Default is promoted here, so Added, Modified and other states stay as
                    // they are.
                    if (EntityState.Equals(StateType.Default))
                    {
                        EntityState = StateType.Added;
                    }
                }
            }

            // Listeners are notified even while IsInitialize is true; only the state update is
            // skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
