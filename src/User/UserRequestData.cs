/*
 * User request body that adds image removal and tag fields to AbstractUser. Each setter records
 * its JSON name, so the serialiser sends only the fields that were assigned.
 */
namespace Quanevio.User
{
    using System.Collections.Generic;
    using Common.Data;
    using Util;


    public class UserRequestData : AbstractUser, RequestData, HasTagsRequestData
    {
        private bool? removeImage;
        private IList<string> tagIds;
        private IList<Quanevio.Tag.TagDto> tagDtos;
        private IList<string> tagTags;

        public bool? RemoveImage
        {
            get => removeImage;
            set
            {
                InitialisedFields.Add("removeImage");             
                this.removeImage = value;
            }
        }

        public IList<string> TagIds
        {
            get => tagIds;
            set
            {
                InitialisedFields.Add("tagIds");
                this.tagIds = value;
            }
        }

        public IList<Quanevio.Tag.TagDto> TagDtos
        {
            get => tagDtos;
            set
            {
                // Setting TagDtos records only "tagIds", so the ids are sent and the DTOs
                // themselves are not. Null or empty input sets TagIds to an empty list rather than
                // null.
                TagIds = TagUtils.ExtractTagIds(value);
                this.tagDtos = value;
            }
        }

        public IList<string> TagTags
        {
            get => tagTags;
            set
            {
                InitialisedFields.Add("tagTags");
                this.tagTags = value;
            }
        }
    }
}
