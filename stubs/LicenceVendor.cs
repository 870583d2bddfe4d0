// Stand-in for the licence vendor's side of the registration, which is not part of these sources:
// the check-code algorithm that a licence key must carry, and the trial-extension check.
// Neither can be had here, so both always refuse: no check code matches any key and no
// extension code is accepted. Nothing here makes or accepts a key.
public static class LicenceVendor
{
    /// <summary>
    /// The vendor's 2-character check code of a key body (or of the request text). The stand-in
    /// returns null, which never equals any part of a typed key, so every key is refused.
    /// </summary>
    public static string ComputeCheckCode(bool newFormat, string text)
    {
        return null;
    }

    /// <summary>
    /// The vendor's check of a trial-extension request. The stand-in refuses every request.
    /// </summary>
    public static bool AcceptsTrialExtension(string requestText, string extensionCode)
    {
        return false;
    }
}
