using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SolteLio.Applications.SafeTrans.UnitTests,PublicKey=" +
                              "00240000048000009400000006020000002400005253413100040000010001005306e86bd3e9b0" +
                              "1b6dd32308ef1b399b4535ceff66e0cd833cc167759f2419211b26c7c8ed832739b1b2fff020b73e" +
                              "f263bbdc62cb53a5c1ae8ea6160de10595a61477cf8288ab97ce88ec9dbf5ce1f26169d41bb0830e" +
                              "27434be323a87a4b7ed725161134e2e6764fcc4f0c9b286aea4e3cdd5703c94fda271cd6ece394c9")]
  [assembly: InternalsVisibleTo("Anthesis.UnitTests,PublicKey=00240000048000009400000006020000002400005253413100040000010001005306e86bd3e9b01b6dd32308ef1b399b4535ceff66e0cd833cc167759f2419211b26c7c8ed832739b1b2fff020b73ef263bbdc62cb53a5c1ae8ea6160de10595a61477cf8288ab97ce88ec9dbf5ce1f26169d41bb0830e27434be323a87a4b7ed725161134e2e6764fcc4f0c9b286aea4e3cdd5703c94fda271cd6ece394c9")]  
[assembly: InternalsVisibleTo("SolteLio.Applications.SafeTrans.UI.UnitTests,PublicKey=" +
                              "00240000048000009400000006020000002400005253413100040000010001005306e86bd3e9b0" +
                              "1b6dd32308ef1b399b4535ceff66e0cd833cc167759f2419211b26c7c8ed832739b1b2fff020b73e" +
                              "f263bbdc62cb53a5c1ae8ea6160de10595a61477cf8288ab97ce88ec9dbf5ce1f26169d41bb0830e" +
                              "27434be323a87a4b7ed725161134e2e6764fcc4f0c9b286aea4e3cdd5703c94fda271cd6ece394c9")]
  [assembly: InternalsVisibleTo("Anthesis.UI.UnitTests,PublicKey=00240000048000009400000006020000002400005253413100040000010001005306e86bd3e9b01b6dd32308ef1b399b4535ceff66e0cd833cc167759f2419211b26c7c8ed832739b1b2fff020b73ef263bbdc62cb53a5c1ae8ea6160de10595a61477cf8288ab97ce88ec9dbf5ce1f26169d41bb0830e27434be323a87a4b7ed725161134e2e6764fcc4f0c9b286aea4e3cdd5703c94fda271cd6ece394c9")]

internal static class AssemblyInfo
{
    public const string BuildNumber = "37961";
    internal const string Configuration = "Release";
    public const string MajorVersion = "3";
    public const string MinorVersion = "143";
    public const string Revision = "0";
    public const string VcsRevision = "0d33124a1f26df4c2c57f51d2f35069196b097f0";
}
