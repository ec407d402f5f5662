namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Public keys of the licence servers that sign licences (the same keys Obvilix.Core.LicenseManager
    /// DefaultLicenseValidator.SignatureIsValid checks with); LicenseManifest.IsValid() tries each.
    /// </summary>
    internal static class LicenseSigningKeys
    {
        private const string Production =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAnoCQcI6dq+GoLQKi3bpz
uM2JaLgCtDKG/EY0/tz8W9nHq7GVVrxBqMtm91OJ1rO74RNosX4tqpB88II3gWAi
bnoe6V7o4SFgCtudNLWCuq0DewcWZWL0M4scqV4EHlY3SdwvMNtd7/gag6zo/lQV
wnkthSCtqGc7+9TEeTXKnS7NErDIZFhTzNDH/SnJD9gBk/FR+ttzI5x8TfnDJpC2
yEMAF1QL7a0uuOy4DKPR6M9lGgpXuOFXc8cNte4qRijHS483f1D0IqGrYHPgO/Fj
vg95OtdqsaDVvfCr5OwC8G/Ci/RnJucyX707y/MLBxmBlRS4PwDa+CDotA3xi+5z
SwIDAQAB
-----END PUBLIC KEY-----";

        private const string ProductionLegacy =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAi1Tg5AMFCzg+FIqRbIPP
HPHkefIGGkcOAC4gSvpjC3aGuJsjgNLOuJYyf07ia/kcK5RakQoaHOeIPvMHkvp/
V63bzq6ug1BQGm1942CkJS1Ycpzuq/4hbW60+FfZloBnuvV0wPIp0PtaLEj6UWFC
6q8AXzZWP38GRkt4D/ORg9R4HVT5OXYp91EHgFnEKIgJeKUZDNKpt+Ipk+0f2qRU
sgRjjyAK7W7vlCcZf4YV0y/652USPkv5fqgLN8jn96ksUVp7x3JvSwn5mLB2spTU
8YVQMmlJscCaFJHhEdS273+h8q13+UDTHSCUWsg98hRni7bs2x16WS7bGedkT9qM
dQIDAQAB
-----END PUBLIC KEY-----";

        private const string InHouse =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAhSHOQq0xQPayuMBn6G6c
sXF87YQHmLkZwzGJ6/r1HT12+v6zkOgjNwUm9dTML71XMv1Uv7AquxHDmc73Ajwt
vXci28IUPhnVFu50RsknVHP+kNfNLYlrVimlgldVXqQgTjUBfFUhd1DJViRtOZ52
MXusvTpPYBRpniTLkczFXoAmQKT92Hxk5e7zfhxzoZLbs8nH5/KsxWNyMl4Yxoog
P2CX4AqxWjSArdO7Vx3L28yrK1qnHuSm5S4PBEvXs6shmR+GaRsds1ZCnOfrHK/k
xWJnCt3q2J6YVOu195sZ6TVKy24D3xfXh2Jr/pfoYiqYKGFLgMv0bNSyfrvcq078
GQIDAQAB
-----END PUBLIC KEY-----";

        private const string PreProduction =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEApvhevXZ2Tb30wVWOh1ZZ
G9ZBedg3yzzcxLMquobKcrrHNexV5Q3ANRUTyxTZtpi3H8iqwCwX8mIPU+CGJ2oj
4LYXLbf74wBd7DNByaV08xHa/v7On+1bK8DcHpMZ/JFXXKCZs3G1bjLX/zZSGF45
/79JsdDPXIfHWLqW2PcS09DSnc5kYKk7LLT+zo2DRUL+zP4yCbwEpcNJ1jx0Jnbs
3kuESETDoUL1FVOFn67w9jFDmTYfivsymlixBLGEflUcXQ/BeXO0lJrk8NIL13eO
J0ewPanfnI2IDkjMmo3nI1/Z6PAzsbEmjsErjNM20FrEfvOnj1uSWA037D8I8U6D
DQIDAQAB
-----END PUBLIC KEY-----";

        public static readonly string[] All = { Production, ProductionLegacy, InHouse, PreProduction };
    }
}
