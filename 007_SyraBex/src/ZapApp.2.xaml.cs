using Prism.DryIoc;
using Prism.Ioc;
using SyraBex.ViewModels;
using SyraBex.Views;
using Xamarin.Forms.Xaml;
using SyraBex.Services;
using Prism;
using SyraBex.Models;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace SyraBex
{
    public partial class ZapApp : PrismApplication
    {
    }
}
