/*
 * Persists partner settings on the device through Xamarin.Essentials Preferences. Some values are
 * stored per API environment by suffixing the key with the environment name, while others share
 * one global key. Objects are stored as JSON strings with Newtonsoft.Json and deserialized on
 * read. Each getter supplies its own default for an absent key, so reads work before any write.
 */
using System;
using Xamarin.Essentials;
using Newtonsoft.Json;
using SyraBex.Models;

namespace SyraBex.Services
{
    public static class ParceiroServiceAbstraction
    {
        #region Keys
        private const string KeyIdParceiro = "KeyIdParceiro";
        private const string KeyRegisterEnabled = "KeyRegisterEnabled";
        private const string KeyBaseWebUrl = "KeyBaseWebUrl";
        private const string KeyLayoutFirstScreen = "KeyLayoutFirstScreen";
        private const string KeyFluxoLogin = "KeyFluxoLogin";
        private const string KeySendEmailBoasVindas = "KeySendEmailBoasVindas";

        private static string GetKeyWithEnvironment(string key, ApiEnvironment enviroment)
        {
            // string.Format renders the enum by its member name, so one base key yields a separate
            // stored entry per environment, such as KeyBaseWebUrl followed by an underscore and
            // the member name.
            return string.Format("{0}_{1}", key, enviroment);
        }

        private const string KeyUrlIndique = "KeyUrlIndique";

        #endregion

        #region Methods

        #region IdParceiro

        public static void SetIdParceiro(ApiEnvironment enviroment, int? idParceiro)
        {
            // The id is stored as text; a null id passes a null string, and on read an absent
            // value maps to 0.
            Preferences.Set(GetKeyWithEnvironment(KeyIdParceiro, enviroment), idParceiro.HasValue ? idParceiro.Value.ToString() : null);
        }

        public static int GetIdParceiro(ApiEnvironment enviroment)
        {
            string idParceiro = Preferences.Get(GetKeyWithEnvironment(KeyIdParceiro, enviroment), null);

            if (idParceiro != null)
                return Convert.ToInt32(idParceiro);

            // 0 stands for no stored partner id.
            return 0;
        }
        #endregion

        #region UrlIndique

        public static string GetUrlIndique() => Preferences.Get(KeyUrlIndique, null);

        public static void SetUrlIndique(string value) => Preferences.Set(KeyUrlIndique, value);

        #endregion

        #region Habilitar Cadastro
        public static void SetRegisterEnabled(bool value)
        {
            Preferences.Set(KeyRegisterEnabled, value);
        }

        public static bool GetRegisterEnabled()
        {
            // Registration counts as enabled until explicitly set to false.
            return Preferences.Get(KeyRegisterEnabled, true);
        }

        #endregion

        #region Recuperação de senha

        public static string GetBaseWebUrl(ApiEnvironment enviroment)
        {
            // Returns an empty string rather than null when unset, so callers can build URLs
            // without a null check.
            return Preferences.Get(GetKeyWithEnvironment(KeyBaseWebUrl, enviroment), "");
        }

        public static void SetBaseWebUrl(ApiEnvironment enviroment, string value)
        {
            Preferences.Set(GetKeyWithEnvironment(KeyBaseWebUrl, enviroment), value);
        }

        #endregion

        #region Layout First Screen (Login)

        public static void SetLayoutFirstScreen(LayoutFirstScreen value)
        {
            var jsonValue = JsonConvert.SerializeObject(value);
            Preferences.Set(KeyLayoutFirstScreen, jsonValue);
        }

        public static LayoutFirstScreen GetLayoutFirstScreen()
        {
            // The default is a serialized new LayoutFirstScreen, so an unset key deserializes into
            // a fresh default instance instead of null.
            var jsonDefaultValue = JsonConvert.SerializeObject(new LayoutFirstScreen());
            return JsonConvert.DeserializeObject<LayoutFirstScreen>(Preferences.Get(KeyLayoutFirstScreen, jsonDefaultValue));
        }

        #endregion

        #region FluxoLogin

        public static void SetFluxoLogin(FluxoLogin value)
        {
            var jsonValue = JsonConvert.SerializeObject(value);
            Preferences.Set(KeyFluxoLogin, jsonValue);
        }

        public static FluxoLogin GetFluxoLogin()
        {
            // No default object is supplied here: the key is expected to have been written by
            // SetFluxoLogin before this is read.
            return JsonConvert.DeserializeObject<FluxoLogin>(Preferences.Get(KeyFluxoLogin, null));
        }

        #endregion

        #region Enviar E-mail de boas vindas ao criar um novo cliente no app

        public static void SetSendEmailBoasVindas(bool value) => Preferences.Set(KeySendEmailBoasVindas, value);

        /// <summary>
        /// Sending the welcome email defaults to on when never set.
        /// </summary>
        public static bool GetSendEmailBoasVindas() => Preferences.Get(KeySendEmailBoasVindas, true);

        #endregion

        #endregion
    }
}
