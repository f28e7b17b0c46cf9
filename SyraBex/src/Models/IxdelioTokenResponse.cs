/*
 * Holds a token response read from JSON through Newtonsoft attributes, plus a local StartDate, and
 * derives the local expiry time DateExpiresIn from both. Each setter skips equal values before
 * raising change notifications. The ExpiresIn and StartDate setters also notify DateExpiresIn
 * because it depends on both.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class IXDELIOTokenResponse : BaseDomain
    {
        private string accessToken;
        [JsonProperty("access_token")]
        public string AccessToken
        {
            get
            {
                return accessToken;
            }
            set
            {
                if (String.Equals(accessToken, value))
                    return;

                accessToken = value;
                OnPropertyChanged(nameof(AccessToken));
            }
        }
        private string tokenType;
        [JsonProperty("token_type")]
        public string TokenType
        {
            get
            {
                return tokenType;
            }
            set
            {
                if (String.Equals(tokenType, value))
                    return;

                tokenType = value;
                OnPropertyChanged(nameof(TokenType));
            }
        }
        private long expiresIn;
        /// <summary>
        /// The code gives ExpiresIn no unit of its own; DateExpiresIn adds it as milliseconds.
        /// </summary>
        [JsonProperty("expires_in")]
        public long ExpiresIn
        {
            get
            {
                return expiresIn;
            }
            set
            {
                if (expiresIn == value)
                    return;

                expiresIn = value;
                OnPropertyChanged(nameof(DateExpiresIn));
                OnPropertyChanged(nameof(ExpiresIn));
            }
        }
        private string refreshToken;
        [JsonProperty("refresh_token")]
        public string RefreshToken
        {
            get
            {
                return refreshToken;
            }
            set
            {
                if (String.Equals(refreshToken, value))
                    return;

                refreshToken = value;
                OnPropertyChanged(nameof(RefreshToken));
            }
        }

        /// <summary>
        /// StartDate has no JsonProperty attribute, so Newtonsoft maps it under its own property
        /// name. It must be set before DateExpiresIn is meaningful, because otherwise
        /// DateTime.MinValue is used.
        /// </summary>
        private DateTime startDate;
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                if (DateTime.Equals(startDate, value))
                    return;

                startDate = value;
                OnPropertyChanged(nameof(DateExpiresIn));
                OnPropertyChanged(nameof(StartDate));
            }
        }

        /// <summary>
        /// JsonIgnore keeps this computed value out of serialized output.
        /// </summary>
        [JsonIgnore]
        public DateTime DateExpiresIn
        {
            get
            {
                // Example: StartDate 10:00 UTC with ExpiresIn 3600000 gives 11:00 UTC. ToLocalTime
                // then converts it (Unspecified kind is treated as UTC, Local kind is left as is),
                // and one hour is subtracted, so on a UTC-3 device the result is 07:00.
                var dateExpires = StartDate.AddMilliseconds(ExpiresIn);
                var dateResult = dateExpires.ToLocalTime();
                dateResult = dateResult.AddHours(-1);
                return dateResult;
            }
        }
    }
}
