/*
 * Static helpers that turn a list of tag DTOs into their Tag or Id strings, keeping the input
 * order.
 */
using System.Collections.Generic;
using Quanevio.Tag;

namespace Quanevio.Util
{
    public class TagUtils
    {
        /// <summary>
        /// The private constructor stops the class from being instantiated.
        /// </summary>
        private TagUtils() { }

        public static IList<string> ExtractTags(IList<TagDto> tagDtos)
        {
            // Null or empty input returns a new empty list, never null, so callers such as
            // UserRequestData.TagDtos can store the result directly.
            if (tagDtos == null || tagDtos.Count == 0) {
                return new List<string>();
            }
            IList<string> tags = new List<string>();
            foreach (var tagDto in tagDtos) {
                tags.Add(tagDto.Tag);
            }
            return tags;
        }

        public static IList<string> ExtractTagIds(IList<TagDto> tagDtos)
        {
            if (tagDtos == null || tagDtos.Count == 0) {
                return new List<string>();
            }
            IList<string> tagIds = new List<string>();
            foreach (var tagDto in tagDtos) {
                tagIds.Add(tagDto.Id);
            }
            return tagIds;
        }
    }
}
