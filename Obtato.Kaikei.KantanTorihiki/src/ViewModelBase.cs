/*
 * Holds the KamokuEntity record, whose equality rests on Id and DaiKbn, and the base class for
 * view models that raise PropertyChanged from their setters, with a switch that silences those
 * notifications.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Obtato.Kaikei.KantanTorihiki
{
    public class KamokuEntity
    {
        /// <summary>
        /// 科目識別ID
        /// </summary>
        public int? Id { get; set; }
        /// <summary>
        /// 科目名
        /// </summary>
        public string Title { get; set; }
        public System.Collections.Generic.List<string> Keys { get; set; }
        /// <summary>
        /// 科目が取引入力の画面で選択対象かどうか
        /// </summary>
        public bool IsSelectable { get; set; }
        /// <summary>
        /// 大科目区分
        /// </summary>
        public int DaiKbn { get; set; }

        /// <summary>
        /// Equal when Id and DaiKbn match, two null Ids counting as equal; Title, Keys and
        /// IsSelectable are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is KamokuEntity)
            {
                return Id == (obj as KamokuEntity).Id
                    && DaiKbn == (obj as KamokuEntity).DaiKbn;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reference identity is checked first, so two nulls are equal and one null is not, before
        /// the same fields as Equals are compared.
        /// </summary>
        public static bool operator ==(KamokuEntity a, KamokuEntity b)
        {
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
            {
                return false;
            }

            return a.Id == b.Id
                && a.DaiKbn == b.DaiKbn;
        }

        public static bool operator !=(KamokuEntity a, KamokuEntity b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Hashing Id alone agrees with Equals, since equal entities always share Id; entities
            // differing only in DaiKbn share a hash.
            return Id.GetHashCode();
        }

        /// <summary>
        /// 科目コードと科目名を返します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example Id 5 with Title 現金 gives "5:現金", and a null Id gives ":現金".
            return string.Format("{0}:{1}", Id, Title);
        }
    }
    /// <summary>
    /// ViewModelの基底クラス
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更通知イベントを発火するかどうか
        /// 
        /// 一時的に通知を止めたいひとは、同じスレッドでセットしてくだされ
        /// </summary>
        public bool DisablePropertyChangedNotification { get; set; }

        /// <summary>
        /// 各プロパティのsetterから呼んで、通知を発火する
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // While the flag is set each change is dropped, not queued; nothing is raised when it
            // is cleared again.
            if (this.DisablePropertyChangedNotification)
            {
                return;
            }

            // With no subscribers the event is null, so it is raised only when a handler is
            // attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
