namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// The first page of the futures schedule, as the module registers it and the view presenter
    /// reaches it for a notice jump.
    /// </summary>
    public interface ISakimonoFuhyoPage1View
    {
        /// <summary>
        /// The parameter is a flag string; a '1' in the first place lights the futures income field.
        /// </summary>
        void SetHensyuOshiraseItem(string paramerter);
    }

    /// <summary>
    /// The first page's presenter, which the page view and its layers share.
    /// </summary>
    public interface ISakimonoFuhyoPage1PagePresenter
    {
    }
}
