/*
 * Groups the users of an access group by access type and privilege flag. It then emits one C4
 * access level for each group and each sub level that has devices.
 */
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models;

internal class AccessGroupContainer : AccessLevelContainer
{
    protected IDictionary<UserKey, AccessLevelVariant> Variants { get; } = new Dictionary<UserKey, AccessLevelVariant>();

    public AccessGroupContainer(IEnumerable<AccessLevelSubContainer> subLevelContainers) : base(subLevelContainers)
    {
    }

    /// <summary>
    /// Users with the same type and privilege flag share one variant, so that variant's person list
    /// grows instead of a new level being made.
    /// </summary>
    internal override void AssignUser(UserRecord userRecord)
    {
        var key = new UserKey(userRecord.UserAccessType, userRecord.Privileged);
        if (!Variants.TryGetValue(key, out var variant))
        {
            variant = new AccessLevelVariant();
            Variants.Add(key, variant);
        }

        variant.PersonIds.Add(userRecord.C4Model.Id);
    }

    internal override IEnumerable<AccessLevelData> GenerateC4Models()
    {
        // Lazy iterator: each enumeration makes new Guid ids and calls GenerateAndRegisterC4Models
        // again. Variants with no persons produce nothing.
        foreach (var (key, variant) in Variants.Where(v => v.Value.PersonIds.Any()))
        {
            // The index is taken after filtering, so it counts only sub levels that have devices;
            // skipped ones leave no gap in the numbering.
            foreach (var (subLevel, index) in SubAccessLevels.Where(al => al.DeviceIds.Any()).Select((v, i) => (v, i)))
            {
                yield return new AccessLevelData
                {
                    Id = Guid.NewGuid().ToString(),
                    PersonIds = variant.PersonIds,
                    DeviceIds = subLevel.DeviceIds,
                    CalendarIds = GenerateAndRegisterC4Models(subLevel.CalendarModels).Select(x => x.Id).ToList(),
                    Properties = GenerateProperties(index, key)
                };
            }
        }
    }

    /// <summary>
    /// Example: Name "Main", a privileged key and index 3 give "Main - (&lt;type&gt;,Privileged)
    /// 03", with the access type text in place of &lt;type&gt;; D2 pads the index to two digits.
    /// </summary>
    protected string GenerateName(int index, UserKey userKey) =>
        userKey.Privilege
            ? $"{Name} - ({userKey.UserAccessType},Privileged) {index:D2}"
            : $"{Name} - ({userKey.UserAccessType}) {index:D2}";

    private Dictionary<string, object> GenerateProperties(int index, UserKey userKey)
    {
        return new Dictionary<string, object>
        {
            ["Name"] = GenerateName(index, userKey),
            ["UserAccessType~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d"] = "UserAccessType." + userKey.UserAccessType,
            ["Privileged~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d"] = userKey.Privilege
        };
    }
}
