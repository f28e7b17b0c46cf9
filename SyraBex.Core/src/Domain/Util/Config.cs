/*
 * Wraps an IConfiguration, passing each interface member straight through to it, and adds typed
 * settings as properties. Each setting getter calls GetValue with no argument, so CallerMemberName
 * makes the property's own name the root key that is read. Renaming a property therefore changes
 * which key it reads. The two connection-string properties replace the literal text SQLInstance
 * with the SQLInstance setting. Nothing is cached, so each access reads the wrapped configuration
 * again.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SyraBex.Core.Domain.Util
{
    public class Config : IConfiguration
    {
        /// <summary>
        /// Public and writable; assigning another configuration redirects all later reads,
        /// including the indexer and both connection strings.
        /// </summary>
        public IConfiguration Configuration;

        public Config(IConfiguration configuration)
        {
            this.Configuration = configuration;
        }

        //valores do appsettings geral
        public TResult GetValue<TResult>([CallerMemberName] string callerMemberName = null)
        {
            return Configuration.GetValue<TResult>(callerMemberName);
        }

        public IConfigurationSection GetSection(string key)
        {
            return Configuration.GetSection(key);
        }

        public IEnumerable<IConfigurationSection> GetChildren()
        {
            return Configuration.GetChildren();
        }

        public IChangeToken GetReloadToken()
        {
            return Configuration.GetReloadToken();
        }

        public string this[string key]
        {
            get { return Configuration[key]; }
            // The write goes to the wrapped configuration, so a later property read of the same
            // key returns the new value.
            set { Configuration[key] = value; }
        }

        public string ConnectionString
        {
            get
            {
                // An entry "Server=SQLInstance;Database=X" with SQLInstance set to "db1" becomes
                // "Server=db1;Database=X". A missing DbSyraBex entry makes Replace throw
                // NullReferenceException. A missing SQLInstance setting removes the placeholder
                // text.
                return Configuration.GetConnectionString("DbSyraBex").Replace("SQLInstance", this.SQLInstance);
            }
        }

        public string ConnectionStringLog
        {
            get
            {
                // Applies the same substitution as ConnectionString to the DbSyraBexLog entry.
                return Configuration.GetConnectionString("DbSyraBexLog").Replace("SQLInstance", this.SQLInstance);
            }
        }

        private string SQLInstance
        {
            // Kept private, so the instance name is exposed only through the two connection
            // strings.
            get
            {
                return this.GetValue<string>(); //root config
            }
        }

        public string Ambiente
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string Versao
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiUsuario
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiCliente
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiConfiguracao
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiPagamento
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ImagemPath
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ImagemUrl
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string UrlPedido
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string UrlProduto
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string UsuarioHash
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string PushServiceUrl
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string PushServiceApiId
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string PushServiceApiKey
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ChaveApplicationInsights
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiSessaoNeo
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiCheckoutNeo
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string UrlIxdelio
        {
            get
            {
                return this.GetValue<string>();
            }
        }

        public string ApiProduto
        {
            get
            {
                return this.GetValue<string>();
            }
        }
    }
}
