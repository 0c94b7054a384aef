using System;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// Sends a gift to a player by client ID.
    /// </summary>
    public class SendGiftRequest : BaseMDGBSRequest
    {
        [JsonProperty(PropertyName = "ggClientIDToSendGift")]
        public string GGClientIDToSendGift;
        [JsonProperty(PropertyName = "giftID")]
        public string GiftID;

        [JsonIgnore]
        public Action<SendGiftResponse> SuccessCallback;

        /// <summary>
        /// A parameterless constructor with no callbacks.
        /// </summary>
        private SendGiftRequest() : base(null) { }

        public SendGiftRequest(string i_ggClientID, string i_giftID, Action<SendGiftResponse> i_successCallback,
            Action<GameBackendServiceException> i_errorCallback) : base(i_errorCallback)
        {
            GGClientIDToSendGift = i_ggClientID;
            GiftID = i_giftID;
            SuccessCallback = i_successCallback;
        }

        /// <summary>
        /// Needs what the request carries and a success callback, plus the base checks.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() && !string.IsNullOrEmpty(GGClientIDToSendGift) && !string.IsNullOrEmpty(GiftID) && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The backend's answer; it carries nothing that the game reads.
    /// </summary>
    public class SendGiftResponse
    {
    }
}
