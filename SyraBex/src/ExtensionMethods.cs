/*
 * Extension methods that the app's view models call for Prism navigation, dialogs, alerts,
 * service-response handling and small string, number and collection conversions. Every TryNavigate
 * variant awaits Prism's navigation, reads the resulting navigation path as context and passes
 * both to HandleNavigationResult, which logs a failed result and shows a snackbar on the main
 * thread. Alerts and questions are moved onto the main thread and titled from the CustomLayout
 * JSON stored in Preferences. ResolveResult turns a ServiceResponse into a boolean or a result
 * value and shows error messages through the container-resolved AlertService.
 */
using Prism;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using SyraBex.Models;
using SyraBex.Services;
using SyraBex.ViewModels;
using SyraBex.Views;
using SyraBex.Views.Dialogs;
using SyraBex.Core.Domain;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using PagamentoEntities.Entities.PagamentoOffline;
using Prism.Services.Dialogs.Popups;
using ProdutoEntities;
using PedidoEntities;

namespace SyraBex
{
    //https://docs.microsoft.com/pt-br/xamarin/xamarin-forms/app-fundamentals/navigation/overview
    public static class ExtensionMethods
    {
        #region Navegação

        public async static Task TryNavigateAsync(this INavigationService navigationService, Uri uri, INavigationParameters parameters = null)
        {
            // The two false arguments ask for non-modal, unanimated navigation; whether Prism
            // resets the stack depends on the Uri being absolute or relative.
            var navigationResult = await navigationService.NavigateAsync(uri, parameters, false, false);
            // No path is read back from the service here, so the Uri text itself is logged as the
            // current path, and a null Uri gives a null path through the null-conditional access.
            HandleNavigationResult(navigationResult, currentNavigationPath: uri?.OriginalString);
        }

        public async static Task TryNavigateAsync(this INavigationService navigationService, string path, INavigationParameters parameters = null)
        {
            // The result is only checked afterwards, so a failed navigation reaches the user as a
            // log entry and a snackbar, not as an exception thrown to the caller.
            var navigationResult = await navigationService.NavigateAsync(path, parameters, false, false);
            string currentNavigationPath = string.Empty;
            // The path is read after navigation, so it reflects the stack as it stands after the
            // attempt; it is only diagnostic context, so any exception while building it is
            // swallowed and the log gets an empty path instead of losing the navigation outcome.
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            // Logging both the requested path and the resulting stack path lets a failure be
            // compared with where the app actually ended up.
            HandleNavigationResult(navigationResult, targetPath: path, currentNavigationPath);
        }

        public async static Task TryNavigateAsync(this INavigationService navigationService, string path, params (string Key, object Value)[] parameters)
        {
            // A null array arises only when the caller passes null explicitly; calling with no
            // tuples gives an empty array and so an empty parameter collection. Each tuple becomes
            // one key/value entry in call order.
            INavigationParameters param = parameters == null ? null : new NavigationParameters();
            if (parameters != null)
                foreach (var param1 in parameters)
                    param.Add(param1.Key, param1.Value);

            // From here on the flow matches the INavigationParameters overload, now that the
            // tuples are converted.
            var navigationResult = await navigationService.NavigateAsync(path, param, false, false);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, targetPath: path, currentNavigationPath);
        }

        public async static Task TryNavigateModallyAsync(this INavigationService navigationService, Uri uri, INavigationParameters parameters = null)
        {
            // The true arguments ask for modal presentation with animation, unlike the non-modal
            // variants, which pass false for both.
            var navigationResult = await navigationService.NavigateAsync(uri, parameters, true, true);
            HandleNavigationResult(navigationResult, currentNavigationPath: uri?.OriginalString);
        }

        public async static Task TryNavigateModallyAsync(this INavigationService navigationService, string path, INavigationParameters parameters = null)
        {
            // Modal counterpart of the string overload; failure handling and path logging are the
            // same.
            var navigationResult = await navigationService.NavigateAsync(path, parameters, true, true);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, targetPath: path, currentNavigationPath);
        }

        public async static Task TryNavigateModallyAsync(this INavigationService navigationService, string path, params (string Key, object Value)[] parameters)
        {
            // The tuples are converted exactly as in TryNavigateAsync before the modal navigation
            // is requested.
            INavigationParameters param = parameters == null ? null : new NavigationParameters();
            if (parameters != null)
                foreach (var param1 in parameters)
                    param.Add(param1.Key, param1.Value);

            var navigationResult = await navigationService.NavigateAsync(path, param, true, true);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, targetPath: path, currentNavigationPath);
        }

        public async static Task TryNavigateBackAsync(this INavigationService navigationService, INavigationParameters parameters = null)
        {
            // Pops the current page without modal handling or animation; there is no target path,
            // so only the page path after the pop is logged.
            var navigationResult = await navigationService.GoBackAsync(parameters, false, false);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, currentNavigationPath: currentNavigationPath);
        }
        public async static Task TryNavigateBackAsync(this INavigationService navigationService, params (string Key, object Value)[] parameters)
        {
            INavigationParameters param = parameters == null ? null : new NavigationParameters();
            if (parameters != null)
                foreach (var param1 in parameters)
                    param.Add(param1.Key, param1.Value);

            var navigationResult = await navigationService.GoBackAsync(param, false, false);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, currentNavigationPath: currentNavigationPath);
        }

        public async static Task TryNavigateModalBackAsync(this INavigationService navigationService, INavigationParameters parameters = null)
        {
            // Passing true for both modal and animated pops a modally presented page rather than
            // one from the navigation stack.
            var navigationResult = await navigationService.GoBackAsync(parameters, true, true);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, currentNavigationPath: currentNavigationPath);
        }

        public async static Task TryNavigateModalBackAsync(this INavigationService navigationService, params (string Key, object Value)[] parameters)
        {
            INavigationParameters param = parameters == null ? null : new NavigationParameters();
            if (parameters != null)
                foreach (var param1 in parameters)
                    param.Add(param1.Key, param1.Value);

            var navigationResult = await navigationService.GoBackAsync(param, true, true);
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, currentNavigationPath: currentNavigationPath);
        }

        public async static Task TryClearPopupStackAsync(this INavigationService navigationService)
        {
            // The Prism popups plugin removes the pages on the popup stack; this needs the popup
            // navigation service registered in RegisterTypes.
            var navigationResult = await navigationService.ClearPopupStackAsync();
            string currentNavigationPath = string.Empty;
            try
            {
                currentNavigationPath = navigationService.GetNavigationUriPath();
            }
            catch (Exception)
            {
            }

            HandleNavigationResult(navigationResult, currentNavigationPath: currentNavigationPath);
        }

        /// <summary>
        /// Only a failed result does anything: its exception is logged with the target and current
        /// paths as properties, and the user sees a short generic snackbar. Either property can be
        /// null, as in the Uri and back-navigation overloads, which pass no target path.
        /// </summary>
        static void HandleNavigationResult(INavigationResult result, string targetPath = null, string currentNavigationPath = null)
        {
            if (!result.Success)
            {
                var exceptionProperties = new Dictionary<string, string>
                {
                    {"TargetPath", targetPath},
                    {"CurrentNavigationPath", currentNavigationPath}
                };
                SharedFunction.LoggingService.LogException(result.Exception, properties: exceptionProperties);

                // Queued on the main thread so the snackbar UI is touched from the UI thread
                // whatever thread the awaited continuation runs on; the method returns without
                // waiting for it to appear.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    SnackBarService.Notify("Houve um problema ao processar sua operação, tente novamente.", SnackBarDuration.Short);
                });                
            }
        }

        public async static Task NavigateToMasterDetailPageAsync(this INavigationService navigation)
        {
            // The leading slash makes this an absolute navigation that replaces the whole stack
            // with ViewMainMenu inside the registered PrismNavigationPage.
            await navigation.TryNavigateAsync($"/{nameof(PrismNavigationPage)}/{nameof(ViewMainMenu)}");
        }

        public async static Task NavigateToLogin(this INavigationService navigation, string usuarioEmail = null)
        {
            if (ParceiroServiceAbstraction.GetFluxoLogin() == FluxoLogin.OAuth)
                await navigation.TryNavigateAsync("/" + nameof(ViewUsuarioLoginOAuth));
            else
                await navigation.TryNavigateAsync("/" + nameof(ViewUsuarioLogin) + (usuarioEmail == null ? "" : $"?UsuarioEmail={usuarioEmail}"));
        }

        public async static Task NavigateFromRootAsync(this INavigationService navigation, string uri, bool useModalNavigation = false)
        {
            // At most one slash is trimmed from each end before a single leading slash is added
            // back, e.g. "/ViewA/ViewB/" becomes "ViewA/ViewB" and then "/ViewA/ViewB", so the
            // target is always navigated as an absolute path. A null uri throws at StartsWith.
            uri = uri.StartsWith("/") ? uri.Substring(1, uri.Length - 1) : uri; //Prism trata todas esse / como isFirstRoute
            uri = uri.EndsWith("/") ? uri.Substring(0, uri.Length - 1) : uri;
            await navigation.TryNavigateAsync("/" + uri);
        }

        public async static Task GoBackResultAsync(this INavigationService navigation, IBaseViewModel model, bool refreshList = true, params (string Key, object Value)[] parameters)
        {
            // Copying the tuples into a concrete NavigationParameters makes the call below bind to
            // the INavigationParameters overload with its empty default path, which means going
            // back.
            NavigationParameters navigationParameters = new NavigationParameters();

            if (parameters != null)
                foreach (var param in parameters)
                    navigationParameters.Add(param.Key, param.Value);

            await navigation.GoBackResultAsync(model, refreshList, navigationParameters);
        }

        public async static Task GoBackResultAsync(
            this INavigationService navigation,
            IBaseViewModel model,
            bool refreshList = true,
            INavigationParameters parameters = null,
            string path = "")
        {
            // The query string seeds two entries that GetPreviousModelName and GetIsRefreshList
            // read back on the receiving side; the bool is formatted as "True" or "False". The
            // caller's parameters are added after them.
            NavigationParameters navigationParameters = new NavigationParameters($"previousModelName={model.ModelName}&refreshList={refreshList}");

            if (parameters != null)
                foreach (var param in parameters)
                    navigationParameters.Add(param.Key, param.Value);

            // An empty path means going back to the previous page; any other path navigates
            // forward to it with the same parameters, still through TryNavigateAsync's failure
            // handling.
            if (path == "")
                await TryNavigateBackAsync(navigation, navigationParameters);
            else
                await navigation.TryNavigateAsync(path, navigationParameters);
        }

        /// <summary>
        /// Both getters use the keys written by GoBackResultAsync; when a key is absent, Prism's
        /// GetValue gives the type's default, false or null.
        /// </summary>
        public static bool GetIsRefreshList(this INavigationParameters parameters) => parameters.GetValue<bool>("refreshList");

        public static string GetPreviousModelName(this INavigationParameters parameters) => parameters.GetValue<string>("previousModelName");

        #endregion

        #region Language

        public static string RemoveAcentos(this string text)
        {
            // FormD splits accented letters into a base letter plus combining marks, the
            // NonSpacingMark characters are filtered out and FormC recombines the rest, so "São
            // João" becomes "Sao Joao". A null text throws at Normalize.
            string normalizedString = text.Normalize(NormalizationForm.FormD);
            return new string(normalizedString.Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch) != System.Globalization.UnicodeCategory.NonSpacingMark).ToArray()).Normalize(NormalizationForm.FormC);
        }

        #endregion

        #region ObservableCollection

        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> values)
        {
            // Each Add raises its own CollectionChanged notification, so a bound list is told
            // about every item separately rather than once for the batch.
            foreach (var value in values)
            {
                collection.Add(value);
            }
        }
        #endregion

        #region PagamentoOffline

        public static async Task<GatewayPagOffline> ShowPagamentoOfflineDialog(this PopupDialogService dialogService, GatewayPagOffline pagamento)
        {
            // Turns the callback-style ShowDialog into something that can be awaited: the task
            // completes when the dialog closes and the callback sets the value.
            var _tcs = new TaskCompletionSource<GatewayPagOffline>();
            DialogParameters param = new DialogParameters
            {
                { "pagamento", pagamento }
            };
            
            // The dialog name comes from nameof and must match the RegisterDialog entry; the
            // result is whatever the dialog put back under the same "pagamento" key it was given,
            // or null if it set none.
            dialogService.ShowDialog(nameof(ViewDialogPagamentoOffline), param, (result) =>
            {
                _tcs.SetResult(result.Parameters.GetValue<GatewayPagOffline>("pagamento"));
            });
            return await _tcs.Task;
        }

        #endregion

        #region Dialog

        public static async Task<StatusPedido> ShowMudaStatusPedidoDialog(this PopupDialogService dialogService)
        {
            var _tcs = new TaskCompletionSource<StatusPedido>();

            // No parameters are passed in; the chosen status is read from the "status" key of the
            // close result, with the enum default when the dialog sets none.
            dialogService.ShowDialog(nameof(ViewDialogMudaStatusPedido), null, (result) =>
            {
                _tcs.SetResult(result.Parameters.GetValue<StatusPedido>("status"));
            });
            return await _tcs.Task;
        }

        #endregion

        #region Version

        public static string GetFormattedPlatformVersion(this Version value)
        {
            var major = value.Major;
            var minor = value.Minor;
            var versionRevision = value.Revision;
            var build = value.Build;
            major = (major < 0) ? major * -1 : major;
            minor = (minor < 0) ? minor * -1 : minor;
            versionRevision = (versionRevision < 0) ? versionRevision * -1 : versionRevision;
            build = (build < 0) ? build * -1 : build;

            var platformAbstraction = DependencyService.Get<IPlatformAbstractions>();
            if (Device.RuntimePlatform != Device.Android)
                return $"{major}.{minor}.{build}.{platformAbstraction.GetVersionRevision():00}";
            return $"{major}.{minor}.{build}.{versionRevision:00}";
        }

        #endregion

        public static bool IsValidJson(this string strInput)
        {
            // A null input throws here, and surrounding whitespace is ignored. Only text wrapped
            // in braces or brackets is parsed, so a scalar such as "42" returns false without
            // parsing, while "{abc}" passes the bracket test but fails in JToken.Parse and also
            // returns false.
            strInput = strInput.Trim();
            bool returnValue;
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
            {
                try
                {
                    var obj = JToken.Parse(strInput);
                    returnValue = true;
                }
                catch (JsonReaderException)
                {
                    //Exception in parsing json
                    returnValue = false;
                }
                catch (Exception) //some other exception
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> col)
        {
            // The items are copied at call time; later changes to the source sequence do not reach
            // the returned collection.
            return new ObservableCollection<T>(col);
        }

        /// <summary>
        /// Same-type copy for the callers that name no type: BaseDomain.Clone&lt;T&gt; with T inferred.
        /// </summary>
        public static T Clone<T>(this T value) where T : BaseDomain
        {
            return value.Clone<T>();
        }

        public static IEnumerable<TResult> Clone<TSource, TResult>(this IEnumerable<TSource> values)
        {
            // A JSON round trip that maps items by property name, so TResult can differ from
            // TSource; members missing on either side are left at their defaults, and the result
            // is a newly deserialized sequence, not the input.
            return JsonConvert.DeserializeObject<IEnumerable<TResult>>(JsonConvert.SerializeObject(values));
        }

        public static double ToDouble(this string value, int decimals)
        {
            var decimalPositions = decimals; //quantidade de casas decimais
            // Only digits survive, so separators and any minus sign are dropped: "-1.234,56"
            // becomes "123456".
            var valueString = value.ClearNumber();
            var baseDivision = Convert.ToDouble(string.Format("{0:N" + decimalPositions.ToString() + "}", 1).Replace(",", "").Replace(".", "")); //converte 1 para o valor base de acordo com a quantidade de casas decimais para fazer a divisão, ex; casa decimal = 2, 1,00 => 100
            // The digit string is read as a whole number and divided by the base, so "12,34" with
            // 2 decimals gives 1234 / 100 = 12.34, and with 0 decimals the base is 1; input with
            // no digits gives 0.
            return Convert.ToDouble(string.IsNullOrEmpty(valueString) ? "0" : valueString) / baseDivision;
        }

        public static string ClearNumber(this string value)
        {
            // A null value returns an empty string instead of throwing; only the ASCII digits 0 to
            // 9 are kept, e.g. "R$ 1.234,56" gives "123456".
            var retorno = "";
            if (value != null)
                foreach (var c in value.ToCharArray())
                    if (c >= '0' && c <= '9')
                        retorno += c.ToString();

            return retorno;
        }

        /// <summary>
        /// As an extension method it can be called on a null reference, and then returns true.
        /// </summary>
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// Executa um serviço com o Loading às margens do Main Thread
        /// </summary>
        /// <param name="funcToExecute">O serviço em questão que será executado</param>
        /// <param name="message">Mensagem personalizada a ser exibida durante a espera</param>
        /// <param name="autoCloseLoading">Atribui ou não o fechamento automático do Loading após o término da execução do serviço</param>
        public async static Task DoTaskWithLoadingAsync(this INavigationService navigation, Func<Task> funcToExecute, string message = null, bool autoCloseLoading = true)
        {
            // Calls Prism's NavigateAsync directly rather than TryNavigateAsync, so a failed
            // navigation here is neither logged nor reported. The first key comes from nameof of
            // the parameter, so renaming funcToExecute changes the key the receiving side has to
            // read, as do "displayMessage" and "autoCloseLoading".
            await navigation.NavigateAsync($"{nameof(ViewLoading)}", (nameof(funcToExecute), funcToExecute), ("displayMessage", message), ("autoCloseLoading", autoCloseLoading));
        }

        public async static Task DisplayAlertAsync(this IPageDialogService service, string message)
        {
            // The title is NomeComercial from the CustomLayout JSON saved in Preferences, with
            // "Atenção" when the layout or that field is null.
            var customLayout = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", ""));
            var _title = customLayout?.NomeComercial ?? "Atenção";
            if (MainThread.IsMainThread)
            {
                await service.DisplayAlertAsync(_title, message, "Ok");
            }
            else
            {
                // Off the main thread the alert is only queued, so the returned task completes
                // before the alert is shown or dismissed.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await service.DisplayAlertAsync(_title, message, "Ok");
                });
            }
        }

        public async static Task DisplayAlertAsync(this IPageDialogService service, string title, string message)
        {
            // Same main-thread rule as the one-argument overload, but with the caller's title
            // instead of the stored layout name.
            if (MainThread.IsMainThread)
            {
                await service.DisplayAlertAsync(title, message, "Ok");
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await service.DisplayAlertAsync(title, message, "Ok");
                });
            }
            return;
        }

        public async static Task<bool> DisplayQuestionAsync(this IPageDialogService service, string title, string message)
        {
            // Binds to the four-string overload with "Sim" and "Não" as button labels, so the
            // caller's title is used as given.
            return await service.DisplayQuestionAsync(title, message, "Sim", "Não");
        }

        public async static Task<bool> DisplayQuestionAsync(this IPageDialogService service, string message)
        {
            // Goes through the three-argument overload below, which supplies the stored layout
            // title.
            return await service.DisplayQuestionAsync(message, "Sim", "Não");
        }

        public async static Task<bool> DisplayQuestionAsync(this IPageDialogService service, string message, string acceptButton, string cancelButton)
        {
            // A missing preference gives null and keeps the default title, so deserialization runs
            // only when a layout has been stored.
            var customLayoutSerialized = Preferences.Get("CustomLayoutObjectKey", null);
            var _title = "Atenção";
            if (customLayoutSerialized != null)
            {
                var customLayout = JsonConvert.DeserializeObject<CustomLayout>(customLayoutSerialized);
                _title = customLayout?.NomeComercial ?? "Atenção";
            }
            return await service.DisplayQuestionAsync(_title, message, acceptButton, cancelButton);
        }

        public async static Task<bool> DisplayQuestionAsync(this IPageDialogService service, string title, string message, string acceptButton, string cancelButton)
        {
            // Unlike DisplayAlertAsync, the off-thread case awaits InvokeOnMainThreadAsync, so the
            // caller gets the user's answer on both paths: true for the accept button, false for
            // cancel.
            if (MainThread.IsMainThread)
            {
                return await service.DisplayAlertAsync(title, message, acceptButton, cancelButton);
            }
            else
            {
                return await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    return await service.DisplayAlertAsync(title, message, acceptButton, cancelButton);
                });
            }
        }

        public static string CalculateMD5Hash(this string value)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.ASCII turns each non-ASCII character into '?' before hashing; a null value
            // throws.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(value);
            byte[] hash = md5.ComputeHash(inputBytes);

            StringBuilder sb = new StringBuilder();
            // Each of the 16 hash bytes becomes two uppercase hex digits, giving a 32-character
            // string.
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Resolved from the Prism container on every access rather than cached; ResolveResult uses
        /// it with the one-argument DisplayAlertAsync extension, which supplies the layout title.
        /// </summary>
        private static IPageDialogService AlertService => PrismApplicationBase.Current.Container.Resolve<IPageDialogService>();

        /// <summary>
        /// Resolved once through the Xamarin DependencyService when the class is first initialized,
        /// then reused by HandleNavigationResult.
        /// </summary>
        public static ISnackBarService SnackBarService { get; } = DependencyService.Get<ISnackBarService>();

        public static string ReplaceHtmlTags(this string value)
        {
            // Each entry pairs a literal to find with its replacement; matching is case-sensitive,
            // so only uppercase "<P>" becomes a line break and "<p>" stays as it is.
            var replaceCollection = new List<string[]>
            {
                new string[]{ "<P>", "\r\n" }
            };

            foreach (var item in replaceCollection)
                value = value.Replace(item[0], item[1]);
            return value;
        }

        public async static Task<bool> ResolveResult(this ServiceResponse result, string nullObjectMessage, bool showNullObjectMessage = true)
        {
            // Returns true only for a non-null response with code Ok. An error response shows its
            // own message with <P> tags turned into line breaks, and nullObjectMessage is used
            // only when the server message is null.
            if (result != null)
            {
                if (result.Code != ServiceResponseCode.Ok)
                {
                    await AlertService.DisplayAlertAsync(result.Message?.ReplaceHtmlTags() ?? nullObjectMessage);
                    return false;
                }
                return true;
            }
            // A null response shows nullObjectMessage only when showNullObjectMessage is set, and
            // returns false either way.
            if (showNullObjectMessage)
                await AlertService.DisplayAlertAsync(nullObjectMessage);
            return false;
        }

        public async static Task<TResult> ResolveResult<TResult>(this ServiceResponseResult<TResult> result)
        {
            // Passes an empty message and turns off the null alert: a null response returns
            // default silently, while an error code still alerts with the server message, because
            // the empty override is skipped below.
            return await ResolveResult(result, "", false);
        }

        public async static Task<TResult> ResolveResult<TResult>(this ServiceResponseResult<TResult> result, string nullObjectMessage, bool showNullObjectMessage = true)
        {
            if (result != null)
            {
                if (result.Code == ServiceResponseCode.Ok)//status 1001, retornando sucesso com o resultado
                {
                    return result.Result;
                }
                else if (result.Code == ServiceResponseCode.DataNotFound)//status 1004, retornando para a página de login
                {
                    return default(TResult);
                }
                else
                {
                    // Here a non-empty nullObjectMessage takes priority over the server's message,
                    // the reverse of the non-generic ResolveResult, which prefers the server text.
                    var _msg = string.IsNullOrEmpty(nullObjectMessage) ? result.Message : nullObjectMessage;

                    // The alert is awaited on both paths and moved with InvokeOnMainThreadAsync
                    // when needed; the inner DisplayAlertAsync(message) then finds itself on the
                    // main thread and awaits the dialog directly.
                    if (MainThread.IsMainThread)
                    {
                        await AlertService.DisplayAlertAsync(_msg);
                    }
                    else
                    {
                        await MainThread.InvokeOnMainThreadAsync(async () =>
                        {
                            await AlertService.DisplayAlertAsync(_msg);
                        });
                    }
                    return default(TResult);//else result code=1002 ou 1003, exibindo a mensagem de erro com o servidor e retornando default
                }
            }
            // A null response alerts only on request and then falls through to the same default
            // return as the error codes.
            if (showNullObjectMessage)
            {
                if (MainThread.IsMainThread)
                {
                    await AlertService.DisplayAlertAsync(nullObjectMessage);
                }
                else
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await AlertService.DisplayAlertAsync(nullObjectMessage);
                    });
                }
            }
            return default(TResult);//caso o objeto esteja null, exibir a mensagem somente e não retorna o resultado
        }
    }
}
