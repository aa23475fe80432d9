namespace Quanevio.User
{
    using System.Collections.Generic;
    using Common.Model;
    using Tag;
    using Newtonsoft.Json;
    using Point;
    using Reward;

    /// <summary>
    /// Shared user fields. Each setter marks the field for serialisation.
    /// </summary>
    public abstract class AbstractUser : HasInitialisedData
    {
        private string password;
        private string confirmPassword;
        private string uuid;
        private string pictureUrl;
        private string profileUrl;
        private Quanevio.User.UserDetailsDto userDetails;
        private IList<CustomFieldValueDto> customFields;
        private bool? isMember;

        public string Password
        {
            get => password;
            set
            {
                InitialisedFields.Add("password");             
                this.password = value;
            }
        }

        public string ConfirmPassword
        {
            get => confirmPassword;
            set
            {
                InitialisedFields.Add("confirmPassword");             
                this.confirmPassword = value;
            }
        }

        public string Uuid
        {
            get => uuid;
            set
            {
                InitialisedFields.Add("uuid");             
                this.uuid = value;
            }
        }

        public string PictureUrl
        {
            get => pictureUrl;
            set
            {
                InitialisedFields.Add("pictureUrl");             
                this.pictureUrl = value;
            }
        }

        public string ProfileUrl
        {
            get => profileUrl;
            set
            {
                InitialisedFields.Add("profileUrl");             
                this.profileUrl = value;
            }
        }

        public UserDetailsDto Details
        {
            get => userDetails;
            set
            {
                // The JSON name is "details", which matches the property name rather than the
                // backing field.
                InitialisedFields.Add("details");
                this.userDetails = value;
            }
        }

        public IList<CustomFieldValueDto> CustomFields
        {
            get => customFields;
            set
            {
                InitialisedFields.Add("customFields");             
                this.customFields = value;
            }
        }

        public bool? IsMember
        {
            get => isMember;
            set
            {
                InitialisedFields.Add("isMember");
                this.isMember = value;
            }
        }

        /// <summary>
        /// The tracking list is excluded from the JSON output.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        protected AbstractUser() { }
    }

    /// <summary>
    /// Only reason and sourceUser are sent, and only when set.
    /// </summary>
    public class GifterDto : HasInitialisedData
    {
        private string reason;
        private UserSummaryDto sourceUser;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public GifterDto()
        {
        }

        public string Reason
        {
            get => reason;
            set
            {
                InitialisedFields.Add("reason");             
                this.reason = value;
            }
        }

       public UserSummaryDto SourceUser
        {
            get => sourceUser;
            set
            {
                InitialisedFields.Add("sourceUser");             
                this.sourceUser = value;
            }
        }
    }

    /// <summary>
    /// A response-only type with no set tracking.
    /// </summary>
    public class UserAwardedRewardDto
    {
        public UserAwardedRewardDto()
        {
        }

        public string Id { get; set; }
        public long? AwardedCounter { get; set; }
        public IList<string> AwardedOn { get; set; }
        public AwardedRewardDto Awarded { get; set; }
        public string ExpiryOn { get; set; }
        public bool? IsExpired { get; set; }
        public bool? HasExpiration { get; set; }
        public IList<GifterDto> Gifters { get; set; }
        public IList<SourceActivityDto> Sources { get; set; }
    }

    /// <summary>
    /// A nested object whose fields are tracked on their own. It is sent only when the parent's
    /// Details is set.
    /// </summary>
    public class UserDetailsDto : HasInitialisedData
    {
        private string email;
        private string displayName;
        private string firstName;
        private string lastName;
        private string birthday;
        private string gender;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public UserDetailsDto()
        {
        }

        public string Email
        {
            get => email;
            set
            {
                InitialisedFields.Add("email");
                this.email = value;
            }
        }

        public string DisplayName
        {
            get => displayName;
            set
            {
                InitialisedFields.Add("displayName");
                this.displayName = value;
            }
        }

        public string FirstName
        {
            get => firstName;
            set
            {
                InitialisedFields.Add("firstName");
                this.firstName = value;
            }
        }

        public string LastName
         {
            get => lastName;
            set
            {
                InitialisedFields.Add("lastName");
                this.lastName = value;
            }
        }

        public string Birthday
        {
            get => birthday;
            set
            {
                InitialisedFields.Add("birthday");
                this.birthday = value;
            }
        }

        public string Gender
        {
            get => gender;
            set
            {
                InitialisedFields.Add("gender");
                this.gender = value;
            }
        }
    }

    /// <summary>
    /// Id and the other read-only fields are untracked, so they are never serialised.
    /// </summary>
    public class UserDto : AbstractUser, AggregateDto, HasTags
    {
        public UserDto()
        {
        }

        public string Id { get; set; }
        public ImageDto Image { get; set; }
        public string CreatedOn { get; set; }
        public string LastSeenOn { get; set; }
        public string LastActivityOn { get; set; }
        public string MemberSince { get; set; }

        /// <summary>
        /// This property is <c>Obsolete</c>, use <see cref="Stats" /> to
        /// retrieve analytics about the user.
        /// </summary>
        /// <value>Actually stats for the user but named as points. The attribute
        /// is about to be removed in a future version of the SDK.</value>
        /// <seealso cref="Stats" />
        [System.Obsolete ("This property will be removed in a future release")]
        public IList<UserPointsDto> Points { get; set; }

        /// <summary>
        /// This method is <c>Obsolete</c>, use <see cref="Stats" /> to
        /// retrieve analytics about the user.
        /// </summary>
        /// <param name="pointId">Point identifier.</param>
        /// <returns>The entry of <see cref="Points" /> with the given point identifier,
        /// or <c>null</c> if there is none.</returns>
        /// <seealso cref="Stats" />
        [System.Obsolete ("This property will be removed in a future release")]
        public UserPointsDto GetPoint(string pointId)
        {
            // Returns null when there is no points list.
            if (Points == null)
            {
                return null;
            }

            foreach (var p in Points)
            {
                // Matches on an exact, case-sensitive id. The first match is returned.
                if (StringUtils.Equals(p.PointId, pointId))
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves whether the user has been blacklisted.
        /// </summary>
        /// <value><c>true</c> if the user is blacklisted. Otherwise <c>false</c>.</value>
        public bool? Blacklisted { get; set; }

        /// <summary>
        /// Retrieves the last level the user has reached.
        /// </summary>
        /// <value>The last level the user has reached.</value>
        public AwardedRewardDto Level { get; set; }

        /// <summary>
        /// Retrieves the last reward that was awarded to the user.
        /// </summary>
        /// <value>Actually this reward could be <c>Achievement</c>,
        /// <c>Mission</c> or <c>Level</c>.</value>
        public AwardedRewardDto LastReward { get; set; }

        /// <summary>
        /// Retrieves the user's analytics based on the numbers of:
        /// coupons, rewards, levels, achievements, missions, gifts.
        /// </summary>
        /// <value>Lists the user's analytics.</value>
        /// <seealso cref="UserStatsDto" />
        /// <seealso cref="UserPointsDto" />
        public UserStatsDto Stats { get; set; }

        /// <summary>
        /// Retrieves the list of existing tag identifiers which are associated with
        /// this user.
        /// </summary>
        /// <value>User's associated tag identifiers which already exist in Quanevio.</value>
        public IList<string> TagIds { get; set; }

        /// <summary>
        /// Retrieves the list of existing tag resources which are associated with
        /// this user.
        /// </summary>
        /// <value>User's associated tag objects which already exist in Quanevio.</value>
        public IList<TagDto> Tags { get; set; }
    }

    /// <summary>
    /// The amounts are strings, as received.
    /// </summary>
    public class UserPointsDto
    {
        public UserPointsDto()
        {
        }

        public string PointId { get; set; }
        public string GrandTotal { get; set; }
        public string Spent { get; set; }
        public string Expired { get; set; }
        public string Balance { get; set; }
        public PointDto Point { get; set; }
    }

    public class UserRewardsDto
    {
        public UserRewardsDto()
        {
        }

        public IList<UserAwardedRewardDto> Completed { get; set; }
        public IList<Reward.RewardDto> Available { get; set; }
    }

    /// <summary>
    /// Retrieves the user's analytics based on the numbers of: activities, coupons, rewards, levels,
    /// achievements, missions, gifts and KPIs.
    /// </summary>
    public class UserStatsDto
    {
        public UserStatsDto()
        {
        }

        /// <summary>
        /// Each count is null when absent from the response.
        /// </summary>
        public long? Activities { get; set; }
        public long? Coupons { get; set; }
        public long? Rewards { get; set; }
        public long? Levels { get; set; }
        public long? Achievements { get; set; }
        public long? Missions { get; set; }
        public long? Gifts { get; set; }

        /// <summary>
        /// Retrieves the number of KPIs for the user.
        /// </summary>
        /// <value>The number of KPIs for the user.</value>
        public long? KPIs { get; set; }
  }

    /// <summary>
    /// The user that a gift came from.
    /// </summary>
    public class UserSummaryDto
    {
        public string Id { get; set; }
    }
}
