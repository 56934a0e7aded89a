namespace HotspotObserver;

using System;

/// <summary>
/// Describes distribution-specific lifecycle behavior.
/// </summary>
internal sealed class AppReleasePolicy
{
    /// <summary>
    /// Instances come only from the two static presets, so every policy is one of a fixed set of
    /// flag combinations.
    /// </summary>
    private AppReleasePolicy(
        bool isBeta,
        bool selfUpdates,
        bool betaLicense,
        bool launchPages)
    {
        // Each flag is set once here and exposed through a get-only property, so a policy never
        // changes after construction.
        IsBeta = isBeta;
        AllowsSelfUpdates = selfUpdates;
        RequiresBetaLicenseAcceptance = betaLicense;
        OpensLifecycleWebPages = launchPages;
    }

    /// <summary>
    /// Gets the policy for the active build.
    /// </summary>
    public static AppReleasePolicy Current => Beta;

    /// <summary>
    /// Gets the private-beta release policy.
    /// </summary>
    public static AppReleasePolicy Beta { get; } =
        new(isBeta: true, selfUpdates: true, betaLicense: true, launchPages: true);

    /// <summary>
    /// Gets the Microsoft Store release policy.
    /// </summary>
    public static AppReleasePolicy MicrosoftStore { get; } =
        new(isBeta: false, selfUpdates: false, betaLicense: false, launchPages: false);

    /// <summary>
    /// Gets a value indicating whether this is a beta distribution.
    /// </summary>
    public bool IsBeta { get; }

    /// <summary>
    /// Gets a value indicating whether the running package may update itself.
    /// </summary>
    public bool AllowsSelfUpdates { get; }

    /// <summary>
    /// Gets a value indicating whether beta use requires acceptance of the
    /// current beta license.
    /// </summary>
    public bool RequiresBetaLicenseAcceptance { get; }

    /// <summary>
    /// Gets a value indicating whether the release lifecycle opens beta support,
    /// expiration, or removal pages.
    /// </summary>
    public bool OpensLifecycleWebPages { get; }

    /// <summary>
    /// Formats the package version for visible UI.
    /// </summary>
    /// <param name="version">The installed package version.</param>
    /// <returns>The version with beta distribution language when appropriate.</returns>
    public string FormatVersion(Version version) =>
        IsBeta ? $"{version} beta" : version.ToString();

    /// <summary>
    /// Ensures a defensive caller cannot circumvent the UI's update gate.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// Thrown when external updates are disabled.
    /// </exception>
    public void EnsureSelfUpdatesAllowed()
    {
        // This is a second gate behind the UI; callers must expect InvalidOperationException
        // whenever the active policy disallows self-updates, as the Store preset does.
        if (!AllowsSelfUpdates)
        {
            throw new InvalidOperationException("In-app updates are unavailable in this distribution.");
        }
    }
}
