using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer
{
    /// <summary>
    /// 型名（名前付き含む）をキーにインスタンスを保存・取得するインターフェイスです。
    /// 各インスタンスのライフサイクルはコンテナが管理するように作られています。
    /// </summary>
    public interface IInstanceContainer
    {
        /// <summary>
        /// 指定したクラスのインスタンスを登録します。
        /// </summary>
        /// <typeparam name="TInterface">インスタンスの登録場所となるインターフェイスの型</typeparam>
        /// <param name="name">インスタンスの登録名</param>
        /// <param name="instance">登録するインスタンス</param>
        void RegisterInstance<TInterface>(string name, TInterface instance)
            where TInterface : IDisposable;

        /// <summary>
        /// 指定したクラスのインスタンスを登録します。
        /// インスタンスの名前はnullとして処理されます。
        /// </summary>
        /// <typeparam name="TInterface">インスタンスの登録場所となるインターフェイスの型</typeparam>
        /// <param name="instance">登録するインスタンス</param>
        void RegisterInstance<TInterface>(TInterface instance)
            where TInterface : IDisposable;

        /// <summary>
        /// 指定した名前に対応するインスタンスの取得を行います。
        /// 見つからない場合は、新規インスタンスを登録し成否にかかわらずそれを返します。
        /// 常に同じインスタンスを返したい場合は、予めRegisterInstanceでインスタンスを登録しておいてください。
        /// </summary>
        /// <typeparam name="TInterface">取得したいインスタンスのインターフェイス型</typeparam>
        /// <param name="name">インスタンスの登録名</param>
        /// <returns>取得したインスタンスもしくは新規インスタンス</returns>
        TInterface Resolve<TInterface>(string name)
            where TInterface : IDisposable;

        /// <summary>
        /// 指定した名前に対応するインスタンスの取得を行います。
        /// インスタンスの名前はnullとして処理されます。
        /// 見つからない場合は、新規インスタンスを登録し成否にかかわらずそれを返します。
        /// 常に同じインスタンスを返したい場合は、予めRegisterInstanceでインスタンスを登録しておいてください。
        /// </summary>
        /// <typeparam name="TInterface">取得したいインスタンスのインターフェイス型</typeparam>
        /// <returns>取得したインスタンスもしくは新規インスタンス</returns>
        TInterface Resolve<TInterface>()
            where TInterface : IDisposable;

        /// <summary>
        /// オブジェクトとコンテナの紐付きを切ります。
        /// 内部で、オブジェクトのライフサイクルが終了する際にDisposeの呼び出しを制御しています。
        /// 切り離した後のオブジェクトのDisposeは使用者の責任となります。
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        void Teardown(IDisposable obj);

        /// <summary>
        /// 指定したクラスに差し替えるインターフェイスを登録します。
        /// 登録情報は明示的にクリアしない限り残ります。
        /// 登録したクラスのインスタンスは、最初に取得が要求された時にコンテナ管理下で生成されます。
        /// </summary>
        /// <typeparam name="TInterface">差し替え前のインターフェイス型</typeparam>
        /// <typeparam name="TInstance">差し替え後のクラスの型</typeparam>
        void RegisterType<TInterface, TInstance>()
            where TInterface : IDisposable
            where TInstance : TInterface, new();

        /// <summary>
        /// 指定したクラスに差し替えるインターフェイスと名前付インスタンスを登録します。
        /// 登録情報は明示的にクリアしない限り残ります。
        /// 登録したクラスのインスタンスは、最初に取得が要求された時にコンテナ管理下で生成されます。
        /// </summary>
        /// <typeparam name="TInterface">差し替え前のインターフェイス型</typeparam>
        /// <typeparam name="TInstance">差し替え後のクラスの型</typeparam>
        /// <param name="name">インスタンスの名前</param>
        void RegisterType<TInterface, TInstance>(string name)
            where TInterface : IDisposable
            where TInstance : TInterface, new();

        /// <summary>
        /// 指定したクラスに差し替えるインターフェイスを登録します。
        /// インスタンスの生成は指定のdelegate経由で行います。
        /// 登録情報は明示的にクリアしない限り残ります。
        /// 登録したクラスのインスタンスは、最初に取得が要求された時にコンテナ管理下で生成されます。
        /// </summary>
        /// <typeparam name="TInterface">差し替え前のインターフェイス型</typeparam>
        /// <typeparam name="TInstance">差し替え後のクラスの型</typeparam>
        /// <param name="createInstanceFunc">インスタンスを生成するdelegate</param>
        void RegisterType<TInterface, TInstance>(Func<IDisposable> createInstanceFunc)
            where TInterface : IDisposable
            where TInstance : TInterface;

        /// <summary>
        /// 指定したクラスに差し替えるインターフェイスと名前付インスタンスを登録します。
        /// インスタンスの生成は指定のdelegate経由で行います。
        /// 登録情報は明示的にクリアしない限り残ります。
        /// 登録したクラスのインスタンスは、最初に取得が要求された時にコンテナ管理下で生成されます。
        /// </summary>
        /// <typeparam name="TInterface">差し替え前のインターフェイス型</typeparam>
        /// <typeparam name="TInstance">差し替え後のクラスの型</typeparam>
        /// <param name="name">インスタンスの名前</param>
        /// <param name="createInstanceFunc">インスタンスを生成するdelegate</param>
        void RegisterType<TInterface, TInstance>(string name, Func<IDisposable> createInstanceFunc)
            where TInterface : IDisposable
            where TInstance : TInterface;

        /// <summary>
        /// 登録しているインスタンスをすべて破棄し、管理情報を初期化します。
        /// </summary>
        void Clear();

        /// <summary>
        /// 指定したインターフェイスに紐づいているインスタンスの生成情報を初期化します。
        /// 名前は無視され、複数存在する場合はすべてクリアされます。
        /// </summary>
        /// <param name="obj">対象のインスタンス</param>
        void ResetInstance(IDisposable obj);
    }
}
