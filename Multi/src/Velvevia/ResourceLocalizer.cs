/*
 * Translates an array of resource keys into localized strings for one of two known resource sets,
 * choosing an Arabic or English resource manager, culture and not-found text from the language
 * code. The manager's base name is the prefix field, the set name and the language, and any
 * language other than "en" or "ar" falls back to the Arabic resources. Each key is looked up in
 * place, and unresolved or null entries get the not-found text while the public flag is raised.
 */
namespace Velvevia
{
    public class ResourceLocalizer
    {
        /// <summary>
        /// Prepended to the set name, then "." and the language, to build the manifest base name;
        /// the fallback branches hard-code the same prefixed names.
        /// </summary>
        private string resourcePrefix = "daltario.";
        /// <summary>
        /// Only ever set to true, never reset here, so once any key misses it stays true for later
        /// calls on the same instance.
        /// </summary>
        public bool ErrNotFound;

        /// <summary>
        /// Overwrites the caller's keys array in place and returns that same array, or null for an
        /// unrecognised resourceSet before keys is read.
        /// </summary>
        public string[] TranslateKeys(string[] keys, string resourceSet, string language, bool caseSensitive)
        {
            System.Resources.ResourceManager resourceManager;
            System.Globalization.CultureInfo culture;
            string notFoundText;
            if (resourceSet == "Multi.Language.App")
            {
                if (language == "ar")
                {
                    notFoundText = "مفقود";
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("ar");
                    // For example, "Multi.Language.App" with "ar" becomes
                    // "daltario.Multi.Language.App.ar".
                    resourceSet = resourcePrefix + resourceSet + "." + language;
                    resourceManager = new System.Resources.ResourceManager(resourceSet, typeof(global::daltario.Multi.Language.App.ResourceStrings).Assembly);
                }
                else if (language == "en")
                {
                    notFoundText = "Not Found";
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
                    resourceSet = resourcePrefix + resourceSet + "." + language;
                    resourceManager = new System.Resources.ResourceManager(resourceSet, typeof(global::daltario.Multi.Language.App.en).Assembly);
                }
                else
                {
                    // Any other language, including null, uses the "ar" resources and not-found
                    // text without rewriting resourceSet.
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("ar");
                    resourceManager = new System.Resources.ResourceManager("daltario.Multi.Language.App.ar", typeof(global::daltario.Multi.Language.App.ResourceStrings).Assembly);
                    notFoundText = "مفقود";
                }
            }
            else if (resourceSet == "Multi.Language.App.Free")
            {
                if (language == "ar")
                {
                    notFoundText = "مفقود";
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("ar");
                    resourceSet = resourcePrefix + resourceSet + "." + language;
                    resourceManager = new System.Resources.ResourceManager(resourceSet, typeof(global::Multi.Language.App.Free.ResourceStrings).Assembly);
                }
                else if (language == "en")
                {
                    notFoundText = "Not Found";
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
                    resourceSet = resourcePrefix + resourceSet + "." + language;
                    resourceManager = new System.Resources.ResourceManager(resourceSet, typeof(global::Multi.Language.App.Free.EnglishResources).Assembly);
                }
                else
                {
                    // Same fallback as the first set: unknown languages get the "ar" resources.
                    culture = System.Globalization.CultureInfo.CreateSpecificCulture("ar");
                    resourceManager = new System.Resources.ResourceManager("daltario.Multi.Language.App.Free.ar", typeof(global::Multi.Language.App.Free.ResourceStrings).Assembly);
                    notFoundText = "مفقود";
                }
            }
            else
            {
                // Unknown sets leave keys and ErrNotFound untouched.
                return null;
            }

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i] != null)
                {
                    if (caseSensitive)
                    {
                        keys[i] = resourceManager.GetString(keys[i], culture);
                    }
                    else
                    {
                        // Only the lookup name is lowercased (with the current culture), and
                        // GetString matches case-sensitively by default, so this finds only
                        // resources stored under lowercase names.
                        keys[i] = resourceManager.GetString(keys[i].ToLower(), culture);
                    }
                }
                else
                {
                    // A null key gets the not-found text here, so the check below sees a non-null
                    // value.
                    keys[i] = notFoundText;
                    ErrNotFound = true;
                }
                // Catches GetString returning null for a missing name; for example ["Title", null]
                // with "en" and no "Title" resource becomes ["Not Found", "Not Found"] with
                // ErrNotFound true.
                if (keys[i] == null)
                {
                    keys[i] = notFoundText;
                    ErrNotFound = true;
                }
            }
            return keys;
        }
    }
}
