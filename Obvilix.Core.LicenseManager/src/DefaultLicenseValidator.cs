/*
 * Checks a license manifest's signatures against embedded PEM public keys and accepts it when any
 * one of them verifies. The activation check first rejects an empty or expired activation, then
 * verifies the activation against each key together with the device identifier supplied at
 * construction. The license signature check uses a separate set of four keys and needs no device
 * data. Neither method keeps state between calls: each rebuilds its key strings and tries them in
 * a fixed order.
 */
using System;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.LicenseManager;

/// <summary>
/// The primary constructor captures the device identifier once, so every activation check made by
/// this instance is evaluated against the same device.
/// </summary>
public class DefaultLicenseValidator(DeviceIdentifier identifier) : ILicenseValidator
{
    /// <summary>
    /// Only ActivationSignatureIsValid reads this field; SignatureIsValid validates without any
    /// device information.
    /// </summary>
    private readonly DeviceIdentifier _identifier = identifier;

    /// <inheritdoc/>
    public bool ActivationSignatureIsValid(LicenseManifest<ObvilixLicense> license)
    {
        // A null or zero-length activation signature returns false before any key is parsed, so
        // ActivationIsValid is never called with nothing to verify.
        if (license.ActivationSignature == null || license.ActivationSignature.Length == 0)
            return false;

        // An expired activation is never treated as valid.
        if (license.ActivationExpiration != null &&
            license.ActivationExpiration < DateTime.UtcNow) return false;

        // These four activation keys are different strings from the four used in SignatureIsValid.
        // A signature that verifies under one method's key set is not assumed to verify under the
        // other's.
        var productionKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAns72LNCrmG+gQUfHPAV5
JEGwxtvNXGm4fuIkfXVyIYM1y8RD7zrS4kIR0VCH59MCCtFGCiKss/WH2n/6dxVY
BHBMqFjrPohEHa6VmbE9ifaEqoQIbgLQiKy2qBc9GqatbOwNgXzvP4IRxr69SnMg
x0SqBTg7QKSbmZN0uWJLBTx4Xw49bvE8Nxnu2WkymORhZrhylHXYVV+3SEXncXss
N8xglD+eA3isXjyCapNAwAKFw6r/y/2AT1fqNx4IQTESPHuSOcHmNxGotZb+HPZj
BnPySwFAmNbFbQsLBjPu/egZsgsTlKqyhGp7nwcbF+6Ydwe1BHIdcW5vqoFYmPkO
OwIDAQAB
-----END PUBLIC KEY-----";

        var productionKeyDataLegacy =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEApc5pGY5RQr++Y3v+YPD9
bDzR+zdCsIfFJQ58HFxot2n86czJBh9BkAdzWfpfbP0sSRVFTW3iVvWBXzGsiHfG
oEhK4APfQ9PpCh0L6LtE+9B0ItAp7G9JZmhaqsa1Pp0U4kXlht6oHor9TFQQGFJh
NYIpJ0fmI1galBA14DJ21wqNYM7GzrtsQqjZecx4Ksd+O1sj/t9hG9G+PeQa+D1S
JVBAE47y5eYjZflHbgPclomcpQonBNh7zvLV5R5uJn4tvqfgPHu06BSlHWLtlNzS
kJk6HLtYG2hBhP5OivwzovmguRLHhdIq2leltKU2ABESmGtOQwXAYdhG+O9wML3C
LQIDAQAB
-----END PUBLIC KEY-----";

        var inHouseSecretKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAqW3AutN3FYrpAu9MSVVk
ya7/Dg5nEM1N42yfeWHWO9+edDKFKj910BIjoL2EKk7GDuVPRGjUaegGWwm6SRYe
6XdTPp0oM45sltUZWGoZmqXppgX7DuqxlzWwi3RRik5aMSsbfWkhITYOuCZT8IZf
q/lqu9FIDC40Cgo9h96s7ztXIiLf2YE3xeej2hxC/Q5S8Z56gNk5t4tjJiCHapSu
JXsBfuMktNPJ4GpOiFLngvJx16msJ3CSEyHCfFMdNvMRE5lN078+Q0gOUdxtxteZ
nLTMKrmyg1aRJhy4IWmA2lLskYUGIS9yLj35eikpYJ5BmGPEn1ejdARV9DX85uEc
OwIDAQAB
-----END PUBLIC KEY-----";
        var preProductionKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAjhP1AudepwWcm356ooMF
Twq6gGdMtL16PR0Iv4hCs8KRnE6mrbP8SD581sEvvXIVxyqdhEVMzNrdRfnXkxJm
YUtBKLzRUpvY5Qps2ftDaryHnwSv2V9GNJf3BMIzf9Itsi/lPDfv2dM/qT26Civ0
PLJgnSkLMR1VBekALrTbh6cATW8zkiCVl/MA1NELa1WGXZ2ptb7nRPz2/81GvQJF
bnZ7LTOAoFlO/9CBRJudP2oyMU6kBJ0/VwsTwNLFqpX9cH6qluctGxtPYSzhrG2v
0at5Wr4Y/JfCmjFTTSS2BsT5gqU4zYsRtngwpEZJHYysLOA2pXdPpc2E+Au+Y/+t
NwIDAQAB
-----END PUBLIC KEY-----";

        // The || chain short-circuits, so keys are tried in the written order and checking stops
        // at the first one that validates. The result is false only when all four fail. Each
        // attempt receives the same device identifier. For example, if a manifest verifies only
        // under the pre-production key, all four calls run and the method returns true.
        return license.ActivationIsValid(_identifier, productionKeyData) ||
               license.ActivationIsValid(_identifier, productionKeyDataLegacy) ||
               license.ActivationIsValid(_identifier, inHouseSecretKeyData) ||
               license.ActivationIsValid(_identifier, preProductionKeyData);
    }

    /// <inheritdoc/>
    public bool SignatureIsValid(LicenseManifest<ObvilixLicense> license)
    {
        // This key set is used only for the license body signature; the activation keys above play
        // no part here.
        var productionKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAnoCQcI6dq+GoLQKi3bpz
uM2JaLgCtDKG/EY0/tz8W9nHq7GVVrxBqMtm91OJ1rO74RNosX4tqpB88II3gWAi
bnoe6V7o4SFgCtudNLWCuq0DewcWZWL0M4scqV4EHlY3SdwvMNtd7/gag6zo/lQV
wnkthSCtqGc7+9TEeTXKnS7NErDIZFhTzNDH/SnJD9gBk/FR+ttzI5x8TfnDJpC2
yEMAF1QL7a0uuOy4DKPR6M9lGgpXuOFXc8cNte4qRijHS483f1D0IqGrYHPgO/Fj
vg95OtdqsaDVvfCr5OwC8G/Ci/RnJucyX707y/MLBxmBlRS4PwDa+CDotA3xi+5z
SwIDAQAB
-----END PUBLIC KEY-----";

        var productionKeyDataLegacy =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAi1Tg5AMFCzg+FIqRbIPP
HPHkefIGGkcOAC4gSvpjC3aGuJsjgNLOuJYyf07ia/kcK5RakQoaHOeIPvMHkvp/
V63bzq6ug1BQGm1942CkJS1Ycpzuq/4hbW60+FfZloBnuvV0wPIp0PtaLEj6UWFC
6q8AXzZWP38GRkt4D/ORg9R4HVT5OXYp91EHgFnEKIgJeKUZDNKpt+Ipk+0f2qRU
sgRjjyAK7W7vlCcZf4YV0y/652USPkv5fqgLN8jn96ksUVp7x3JvSwn5mLB2spTU
8YVQMmlJscCaFJHhEdS273+h8q13+UDTHSCUWsg98hRni7bs2x16WS7bGedkT9qM
dQIDAQAB
-----END PUBLIC KEY-----";

        var inHouseSecretKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAhSHOQq0xQPayuMBn6G6c
sXF87YQHmLkZwzGJ6/r1HT12+v6zkOgjNwUm9dTML71XMv1Uv7AquxHDmc73Ajwt
vXci28IUPhnVFu50RsknVHP+kNfNLYlrVimlgldVXqQgTjUBfFUhd1DJViRtOZ52
MXusvTpPYBRpniTLkczFXoAmQKT92Hxk5e7zfhxzoZLbs8nH5/KsxWNyMl4Yxoog
P2CX4AqxWjSArdO7Vx3L28yrK1qnHuSm5S4PBEvXs6shmR+GaRsds1ZCnOfrHK/k
xWJnCt3q2J6YVOu195sZ6TVKy24D3xfXh2Jr/pfoYiqYKGFLgMv0bNSyfrvcq078
GQIDAQAB
-----END PUBLIC KEY-----";
        var preProductionKeyData =
            @"-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEApvhevXZ2Tb30wVWOh1ZZ
G9ZBedg3yzzcxLMquobKcrrHNexV5Q3ANRUTyxTZtpi3H8iqwCwX8mIPU+CGJ2oj
4LYXLbf74wBd7DNByaV08xHa/v7On+1bK8DcHpMZ/JFXXKCZs3G1bjLX/zZSGF45
/79JsdDPXIfHWLqW2PcS09DSnc5kYKk7LLT+zo2DRUL+zP4yCbwEpcNJ1jx0Jnbs
3kuESETDoUL1FVOFn67w9jFDmTYfivsymlixBLGEflUcXQ/BeXO0lJrk8NIL13eO
J0ewPanfnI2IDkjMmo3nI1/Z6PAzsbEmjsErjNM20FrEfvOnj1uSWA037D8I8U6D
DQIDAQAB
-----END PUBLIC KEY-----";

        // The same first-match-wins order applies here. Unlike the activation check, this method
        // has no empty-signature or expiration pre-check, so its result depends only on the
        // manifest and these four keys.
        return license.IsValid(productionKeyData) ||
               license.IsValid(productionKeyDataLegacy) ||
               license.IsValid(inHouseSecretKeyData) ||
               license.IsValid(preProductionKeyData);
    }
}
