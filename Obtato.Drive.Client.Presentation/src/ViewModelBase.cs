/*
 * Base for view models that adds PropertyChangedBase support and shared AppModel access, and runs
 * the derived Initialize during construction unless IsDelayInitialize is overridden to true.
 */
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation
{

    public abstract class ViewModelBase : Common.PropertyChangedBase
    {
        protected abstract void Initialize();


        public ViewModelBase()
        {
            // The base constructor runs before the derived constructor body, so Initialize sees
            // derived fields only as their initializers left them; a derived class that returns
            // true here calls Initialize itself.
            if (!this.IsDelayInitialize)
            {
                this.Initialize();
            }
        }

        public AppModel AppModel
        {
            get
            {
                return AppModel.Instance;
            }
        }

        protected virtual bool IsDelayInitialize
        {
            get { return false; }
        }



    }
}
