/*
 * Chooses between the Pro and Ltd FAQ and support URLs from the resources, according to whether
 * the accessor reports professional grade. The accessor can be injected; otherwise NativeAccessor
 * is used.
 */
using Obtato.Kyuyo.Common.Properties;

namespace Obtato.Kyuyo.Common
{
    public class UrlManager
    {
        INativeAccessor accessor;

        public UrlManager()
        {
            accessor = new NativeAccessor();
        }

        public UrlManager(INativeAccessor accessor)
        {
            this.accessor = accessor;
        }

        public string FAQUrl
        {
            get
            {
                // The grade is queried on every property read, not cached, so each access calls
                // into the accessor.
                if (accessor.IsProfessionalGrade())
                {
                    return Resources.FAQ_Pro;
                }
                else
                {
                    return Resources.FAQ_Ltd;
                }
            }
        }

        public string SupportUrl
        {
            get
            {
                if (accessor.IsProfessionalGrade())
                {
                    return Resources.Support_Pro;
                }
                else
                {
                    return Resources.Support_Ltd;
                }
            }
        }
    }
}
