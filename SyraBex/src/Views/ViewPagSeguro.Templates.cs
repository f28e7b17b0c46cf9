namespace SyraBex.Views
{
    public partial class ViewPagSeguro
    {
        /// <summary>
        /// Loads each payment-app row of the list from LoadAppPagSeguroTemplate.
        /// </summary>
        private sealed class ItemTemplateLoader
        {
            internal object[] parentValues;
            internal ViewPagSeguro root;

            internal object LoadDataTemplate()
            {
                return root.LoadAppPagSeguroTemplate();
            }
        }
    }
}
