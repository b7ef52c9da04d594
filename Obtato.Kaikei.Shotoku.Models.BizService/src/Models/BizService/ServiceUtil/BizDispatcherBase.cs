/*
 * Base for dispatchers: takes the instance container from its singleton accessor and turns the
 * business-office setting into one resource name, then resolves that name. Each dispatch resolves
 * IJigyoshoSetteiAdapter afresh, so the current setting is read on every call. Main dispatch tries
 * general first, then blue agriculture, then real estate, and throws NotSupportedException when
 * none applies. Sub dispatch only separates blue from everything else.
 */
using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// ディスパッチ機能の実装を持つ基点クラス
    /// </summary>
    public class BizDispatcherBase
    {
        /// <summary>インスタンスコンテナ</summary>
        protected InstanceContainer.IInstanceContainer container;
        /// <summary>コンストラクタ</summary>
        public BizDispatcherBase()
        {
            // The container comes from the singleton accessor rather than being created here, so
            // registration and resolution go through the container that accessor provides.
            container = InstanceContainer.InstanceContainerSingleton.Container;
        }

        /// <summary>
        /// ディスパッチ実装メソッド
        /// </summary>
        /// <param name="bIppan">一般の青色インスタンスの名称</param>
        /// <param name="wIppan">一般の白色インスタンスの名称</param>
        /// <param name="bNogyo">農業の青色インスタンスの名称</param>
        /// <param name="bFudosan">不動産の青色インスタンスの名称</param>
        /// <param name="wfudosan">不動産の白色インスタンスの名称</param>
        /// <returns>ディスパッチリソースの名称</returns>
        /// <exception cref="NotSupportedException">事業所設定の区分情報が対応していない場合に発生</exception>
        protected string DispatchResourceNameMain(string bIppan, string wIppan, string bNogyo,
            string bFudosan, string wfudosan)
        {
            // An empty string marks that no branch matched. A caller that passes a null or empty
            // name for the branch that does match also ends in the exception below.
            string retName = string.Empty;
            // Resolved on every call rather than cached, so a changed office setting affects the
            // next dispatch.
            IJigyoshoSetteiAdapter jigyoshoAdapter = this.container.Resolve<IJigyoshoSetteiAdapter>();

            // 一般
            if (jigyoshoAdapter.IsIppan)
            {
                // Any kind other than BlueShotoku picks the white general name.
                retName = (jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.BlueShotoku) ? bIppan : wIppan;
            }
            // 農業
            else if (jigyoshoAdapter.IsNogyo && (jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.BlueShotoku))
            {
                // Because general is tested first, a setting flagged both general and agriculture
                // resolves the general name. Agriculture is chosen only for blue filing.
                retName = bNogyo;
            }
            // 不動産
            else if (jigyoshoAdapter.IsFudosan)
            {
                // Real estate is reached only when neither earlier branch applied. Blue picks
                // bFudosan and any other kind picks wfudosan.
                retName = (jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.BlueShotoku) ? bFudosan : wfudosan;
            }

            // ディスパッチ型対応外の場合
            if (string.IsNullOrEmpty(retName))
            { 
                // Thrown, for example, for white agriculture without the general or real-estate
                // flag, or when no business flag is set.
                throw new NotSupportedException();
            }

            return retName;
        }

        /// <summary>
        /// DI機能により取得したアダプタをディスパッチして返すメソッド
        /// </summary>
        /// <typeparam name="TInterface">アダプタのインターフェイス</typeparam>
        /// <param name="bIppan">一般の青色インスタンスの名称</param>
        /// <param name="wIppan">一般の白色インスタンスの名称</param>
        /// <param name="bNogyo">農業の青色インスタンスの名称</param>
        /// <param name="bFudosan">不動産の青色インスタンスの名称</param>
        /// <param name="wfudosan">不動産の白色インスタンスの名称</param>
        /// <returns>DIで取得したアダプタ</returns>
        /// <exception cref="NotSupportedException">事業所設定の区分情報が対応していない場合に発生</exception>
        /// <remarks>
        /// Jbr-V1.4.1.0仕様
        /// 主業用の画面から共通で使用のパターンに対して流用されるメソッド
        /// 使用パターンに応じて各受け皿に該当するリソース名を設定してメソッドを使用
        /// </remarks>
        protected TInterface GetAdapterMain<TInterface>(string bIppan, string wIppan, string bNogyo, 
            string bFudosan, string wfudosan) where TInterface : IDisposable
        {
            // インスタンスコンテナから取得対象のインスタンスを該当するデータソース区分から取得
            var res                 = DispatchResourceNameMain(bIppan, wIppan, bNogyo, bFudosan, wfudosan);
            // If the setting is unsupported, the name lookup throws before the container is asked
            // for TInterface.
            return this.container.Resolve<TInterface>(res);
        }

        /// <summary>
        /// Never throws. For example, BlueShotoku yields bSub, while WhiteShotoku or any other kind
        /// yields wSub.
        /// </summary>
        protected string DispatchResourceNameSub(string bSub, string wSub)
        {
            IJigyoshoSetteiAdapter jigyoshoAdapter  = this.container.Resolve<IJigyoshoSetteiAdapter>();

            // 白色
            if (jigyoshoAdapter.ShinkokuKind != CommonDef.ShinkokuKind.BlueShotoku)
            {
                return wSub;
            }
            return bSub;
        }

        /// <summary>
        /// 兼業用のデータソース返却メソッド
        /// </summary>
        /// <typeparam name="TInterface">アダプタのインターフェイス</typeparam>
        /// <param name="bSub">兼業の青色インスタンスの名称</param>
        /// <param name="wSub">兼業の白色インスタンスの名称</param>
        /// <returns>DIで取得したアダプタ</returns>
        /// <remarks>
        /// Jbr-V1.4.1.0仕様
        /// 兼業用の画面から共通で使用のパターンに対して流用されるメソッド
        /// 使用パターンに応じて各受け皿に該当するリソース名を設定してメソッドを使用
        /// </remarks>
        protected TInterface GetAdapterSub<TInterface>(string bSub, string wSub) where TInterface : IDisposable
        {
            // インスタンスコンテナから取得対象のインスタンスを該当するデータソース区分から取得
            var res                 = DispatchResourceNameSub(bSub, wSub);
            // Resolves the chosen name from the container as TInterface.
            return this.container.Resolve<TInterface>(res);
        }
    }
}
