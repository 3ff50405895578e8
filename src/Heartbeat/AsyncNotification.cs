using System;
using Newtonsoft.Json;

namespace GalleMex.Heartbeat
{
    /// <summary>
    /// The information for an asynchronous notification to be sent to the client.
    /// Note: Newtonsoft.Json decorators are needed for mono!
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AsyncNotification
    {
        /// <summary>
        /// DateAddedUtc defaults to the UTC creation time, and deserialization replaces it when the
        /// JSON carries the property. Because of OptIn, only members marked [JsonProperty] are
        /// serialized.
        /// </summary>
        public AsyncNotification()
        {
            DateAddedUtc = DateTime.UtcNow;
        }
        /// <summary>
        /// A timestamp for when the notification happened.
        /// </summary>
        [JsonProperty]
        public DateTime DateAddedUtc { get; set; }
        /// <summary>
        /// The type of action that the asynchronous notification represents.
        /// </summary>
        [JsonProperty]
        public AsyncNotificationTypes AsyncNotificationType { get; set; }
        /// <summary>
        /// The user ID of the user that should be notified.
        /// </summary>
        [JsonProperty]
        public int UserID { get; set; }
        /// <summary>
        /// The ID of the item that was added to the database.
        /// </summary>
        [JsonProperty]
        public int AddedItemID { get; set; }
        /// <summary>
        /// The GUID of the item that was added to the database.
        /// </summary>
        [JsonProperty]
        public string AddedItemGuid { get; set; }
        /// <summary>
        /// If not null, contains the phone number for any lookup that needs to be performed on the client.
        /// </summary>
        [JsonProperty]
        public string PhoneNumber { get; set; }
    }
}
