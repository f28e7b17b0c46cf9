/*
 * Handles taps on a select-all frame: each accepted tap flips a selection flag, flashes the
 * frame's background for 250 ms, then adds a one-unit border when the flag is on or removes it
 * when off. A guard flag drops taps arriving mid-run, and exceptions are swallowed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyraBex.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace SyraBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewCatalogoProdutosItensSelecao : BaseContentPage
    {
        bool stateSelectionProductBtn = false;
        /// <summary>
        /// Reset in the finally block, so an exception cannot leave taps permanently blocked.
        /// </summary>
        bool canExecuteAnimation = true;
        public ViewCatalogoProdutosItensSelecao()
        {
            InitializeComponent();
        }

        async void AllProductsSelection_Tapped(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!canExecuteAnimation)
                    return;
                else
                    canExecuteAnimation = false;

                stateSelectionProductBtn = !stateSelectionProductBtn;


                //Feedback Toch
                var bckpColor = selectAllFrame.BackgroundColor;
                selectAllFrame.BackgroundColor = Color.FromHex("#DFE3F1");
                // A tap during this delay is dropped by the guard; otherwise it would save the
                // flash color as its backup and leave it in place.
                await Task.Delay(250);
                selectAllFrame.BackgroundColor = bckpColor;

                if (stateSelectionProductBtn)
                {
                    selectAllFrame.Border = new Xamarin.Forms.PancakeView.Border();
                    selectAllFrame.Border.Thickness = 1;
                    // The border uses the saved layout's AppCorPreco; with no layout or an empty
                    // value, black is kept.
                    var obj = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", ""));
                    var hex = "#000000";
                    if (obj is not null)
                    {
                        if(!string.IsNullOrEmpty(obj?.AppCorPreco))
                                hex = obj.AppCorPreco;
                    }
         
                    selectAllFrame.Border.Color = Color.FromHex(hex);
                }
                else
                {
                    selectAllFrame.Border = null;
                }

            }
            catch (Exception)
            {
                //ignore animation execution options
            }
            finally
            {
                canExecuteAnimation = true;
            }

        }
    }
}
