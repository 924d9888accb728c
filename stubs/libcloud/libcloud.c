/* Stand-in for the vendor's native libcloud.dll: the RSA that 002's RsaHelper calls (createRsaKeyPair, RsaEncrypt,
 * RsaDecrypt). Keys are hex text: a 512-bit modulus, the public exponent 010001 and the private exponent.
 * The data goes in blocks of up to 60 bytes; each block, led by one 0x01 byte, is raised to the key modulo N and
 * written as 128 hex digits. Decryption undoes this and answers the bytes and their count.
 * Built by .ci/run: mkdir -p stubs/libcloud/bin && gcc -shared -fPIC -O2 -o stubs/libcloud/bin/libcloud.so stubs/libcloud/libcloud.c -lcrypto */
#include <string.h>
#include <openssl/bn.h>
#include <openssl/crypto.h>

#define BLOCK_HEX 128
#define BLOCK_DATA 60

static int put_hex(const BIGNUM *v, char *out, int size, int width)
{
    char *hex = BN_bn2hex(v);
    int len = (int)strlen(hex), pad = width > len ? width - len : 0, ok = pad + len < size;
    if (ok) {
        memset(out, '0', pad);
        memcpy(out + pad, hex, len + 1);
    }
    OPENSSL_free(hex);
    return ok;
}

int createRsaKeyPair(char *priKey, int sizePriKey, char *pubKey, int sizePubKey, char *modN, int sizeModN)
{
    BN_CTX *ctx = BN_CTX_new();
    BIGNUM *p = BN_new(), *q = BN_new(), *n = BN_new(), *phi = BN_new(), *e = BN_new(), *d = BN_new();
    int ok = 0;
    BN_set_word(e, 65537);
    do {
        ok = BN_generate_prime_ex(p, 256, 0, NULL, NULL, NULL) && BN_generate_prime_ex(q, 256, 0, NULL, NULL, NULL)
            && BN_mul(n, p, q, ctx) && BN_sub_word(p, 1) && BN_sub_word(q, 1) && BN_mul(phi, p, q, ctx);
    } while (ok && (BN_num_bits(n) != 512 || BN_mod_inverse(d, e, phi, ctx) == NULL));
    ok = ok && put_hex(d, priKey, sizePriKey, 0) && put_hex(e, pubKey, sizePubKey, 6) && put_hex(n, modN, sizeModN, 0);
    BN_free(p); BN_free(q); BN_free(n); BN_free(phi); BN_free(e); BN_free(d);
    BN_CTX_free(ctx);
    return ok;
}

/* c = m^key mod N for each block of data. */
int RsaEncrypt(const char *key, const char *modN, const unsigned char *data, int dataLength, char *cipherText, int cipherTextSize)
{
    BN_CTX *ctx = BN_CTX_new();
    BIGNUM *k = NULL, *n = NULL, *m = BN_new(), *c = BN_new();
    unsigned char block[BLOCK_DATA + 1];
    int ok = BN_hex2bn(&k, key) && BN_hex2bn(&n, modN) && dataLength > 0, pos = 0;
    cipherText[0] = 0;
    for (int i = 0; ok && i < dataLength; i += BLOCK_DATA) {
        int len = dataLength - i < BLOCK_DATA ? dataLength - i : BLOCK_DATA;
        block[0] = 1;
        memcpy(block + 1, data + i, len);
        ok = BN_bin2bn(block, len + 1, m) && BN_mod_exp(c, m, k, n, ctx) && put_hex(c, cipherText + pos, cipherTextSize - pos, BLOCK_HEX);
        pos += BLOCK_HEX;
    }
    BN_free(k); BN_free(n); BN_free(m); BN_free(c);
    BN_CTX_free(ctx);
    return ok;
}

/* m = c^key mod N for each 128-digit block; *dataSize holds the room in data, then the count written. */
int RsaDecrypt(const char *key, const char *modN, const char *cipherText, unsigned char *data, int *dataSize)
{
    BN_CTX *ctx = BN_CTX_new();
    BIGNUM *k = NULL, *n = NULL, *c = NULL, *m = BN_new();
    unsigned char block[BLOCK_HEX];
    char hex[BLOCK_HEX + 1];
    int total = (int)strlen(cipherText), ok = BN_hex2bn(&k, key) && BN_hex2bn(&n, modN) && total % BLOCK_HEX == 0, out = 0;
    for (int i = 0; ok && i < total; i += BLOCK_HEX) {
        memcpy(hex, cipherText + i, BLOCK_HEX);
        hex[BLOCK_HEX] = 0;
        ok = BN_hex2bn(&c, hex) == BLOCK_HEX && BN_mod_exp(m, c, k, n, ctx);
        int len = ok ? BN_bn2bin(m, block) : 0;
        ok = ok && len > 1 && block[0] == 1 && out + len - 1 <= *dataSize;
        if (ok) {
            memcpy(data + out, block + 1, len - 1);
            out += len - 1;
        }
    }
    *dataSize = ok ? out : 0;
    BN_free(k); BN_free(n); BN_free(c); BN_free(m);
    BN_CTX_free(ctx);
    return ok;
}
