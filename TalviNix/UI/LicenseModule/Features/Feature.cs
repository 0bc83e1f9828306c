/*
 * Base for a gated feature that lists feature flags, a license module and scopes; subclasses
 * override these, and the defaults are empty.
 */
using System.Collections.Generic;

namespace TalviNix.UI.LicenseModule.Features
{
    abstract class Feature
    {
        public virtual IEnumerable<string> FeatureFlags { get; } = new List<string>();

        public virtual string LicenseModule { get; } = string.Empty;

        public virtual IEnumerable<string> Scopes { get; } = new List<string>();

        internal virtual bool HasAccess(bool hasFeatureFlags, bool hasLicense, bool hasScopes)
        {
            // Access is granted only when all three checks pass.
            return hasFeatureFlags && hasLicense && hasScopes;
        }
    }
}
