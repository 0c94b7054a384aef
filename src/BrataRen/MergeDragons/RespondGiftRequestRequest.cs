/*
 * Builds the answer to a gift by its key, with a numeric response type. The callback receives back
 * the gift key and the answer given.
 */
using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class RespondGiftRequestRequest : BaseMDGBSRequest
    {
        /// <summary>
        /// Serialized as "giftKey", unlike GiftRequestRO, which names its key "requestKey".
        /// </summary>
        [JsonProperty(PropertyName = "giftKey")]
        public string GiftKey;
        [JsonProperty(PropertyName = "responseType")]
        public int ResponseType;

        [JsonIgnore]
        public Action<RespondGiftRequestResponse> SuccessCallback;

        private RespondGiftRequestRequest() : base(null) { }

        public RespondGiftRequestRequest(string i_giftKey, int i_responseType,
            Action<RespondGiftRequestResponse> i_successCallback, Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            GiftKey = i_giftKey;
            ResponseType = i_responseType;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // A null or empty key fails. ResponseType 0 passes while -1 fails.
            return base.Validate() && !string.IsNullOrEmpty(GiftKey) && ResponseType >= 0;
        }
    }

    /// <summary>
    /// The key of the answered gift and the answer given.
    /// </summary>
    public class RespondGiftRequestResponse
    {
        /// <summary>
        /// Read from the same "giftKey" and "responseType" keys that the request sends.
        /// </summary>
        [JsonProperty(PropertyName = "giftKey")]
        public string GiftKey;
        [JsonProperty(PropertyName = "responseType")]
        public int ResponseType;
    }
}
