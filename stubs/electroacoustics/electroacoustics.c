/*
 * Stand-in for the maker's native acoustics library (import/electroacousticsDll.dll), which is
 * not available. Written from the callers in the Business code (AudioCompute.cs and the *Process
 * classes); every entry point computes its result from the samples or curves it is given.
 *
 * Conventions taken from the callers:
 * - Samples are floats in 16-bit units (full scale 32767). Levels in dB are relative to the RMS
 *   of a full-scale sine (32767/sqrt 2), so a full-scale sine reads 0 dB.
 * - RTA band values are amplitudes relative to full scale (the caller takes 20*log10), so a sine
 *   made with range r reads 20*log10(r) dB in its band. A bank of B bands per octave has its
 *   band i between 1000*2^(i/B-6.5) and 1000*2^((i+1)/B-6.5) Hz (outLen = 11*B bands).
 * - Responses hold N points (N = FFT size) at k*fs/N Hz, magnitude in dB, phase in degrees,
 *   coherence 0..1; points above fs/2 mirror the lower half. Delays are in milliseconds.
 * - `key` names the channel whose state a call uses. Arrays returned through struct pointers
 *   are held by the library until the next call of the same kind.
 * - The login_* functions are the offline licence: they always refuse and write nothing.
 */
#include <math.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <float.h>

#define FS16 32767.0
#define REF_RMS (32767.0 / 1.4142135623730951)
#define PI 3.14159265358979323846

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
#define LOCK pthread_mutex_lock(&mtx)
#define UNLOCK pthread_mutex_unlock(&mtx)

/* ---------- shared FFT, windows and helpers ---------- */

static int pow2ge(long n) { int p = 1; while (p < n) p <<= 1; return p; }
static int pow2le(long n) { int p = 1; while ((long)p * 2 <= n) p <<= 1; return p; }

static void fft(double *re, double *im, int n, int inv)
{
    for (int i = 1, j = 0; i < n; i++) {
        int bit = n >> 1;
        for (; j & bit; bit >>= 1) j ^= bit;
        j |= bit;
        if (i < j) { double t = re[i]; re[i] = re[j]; re[j] = t; t = im[i]; im[i] = im[j]; im[j] = t; }
    }
    for (int len = 2; len <= n; len <<= 1) {
        double ang = 2 * PI / len * (inv ? 1 : -1), wr0 = cos(ang), wi0 = sin(ang);
        for (int i = 0; i < n; i += len) {
            double wr = 1, wi = 0;
            for (int j = 0; j < len / 2; j++) {
                double *ar = re + i + j, *ai = im + i + j, *br = ar + len / 2, *bi = ai + len / 2;
                double tr = *br * wr - *bi * wi, ti = *br * wi + *bi * wr;
                *br = *ar - tr; *bi = *ai - ti; *ar += tr; *ai += ti;
                double t = wr; wr = wr * wr0 - wi * wi0; wi = t * wi0 + wi * wr0;
            }
        }
    }
    if (inv) for (int i = 0; i < n; i++) { re[i] /= n; im[i] /= n; }
}

/* EnumDataWindow: 1 Hamming, 2 Hanning, 4 Blackman, anything else rectangular. */
static double *make_window(int type, int n, double *sw2)
{
    double *w = malloc(sizeof(double) * n), s = 0;
    for (int i = 0; i < n; i++) {
        double x = 2 * PI * i / n;
        w[i] = type == 1 ? 0.54 - 0.46 * cos(x) : type == 2 ? 0.5 - 0.5 * cos(x)
             : type == 4 ? 0.42 - 0.5 * cos(x) + 0.08 * cos(2 * x) : 1.0;
        s += w[i] * w[i];
    }
    *sw2 = s;
    return w;
}

static double wrap180(double d) { d = fmod(d + 180.0, 360.0); if (d < 0) d += 360.0; return d - 180.0; }
static double db10(double p) { return 10 * log10(p + 1e-30); }
static float *grow(float **p, int *cap, int n)
{
    if (*cap < n) { *p = realloc(*p, sizeof(float) * n); *cap = n; }
    return *p;
}

/* Number of points below fs/2 on a uniform k*fs/N axis that runs past fs/2; else len. */
static int real_bins(const float *f, int len)
{
    if (len < 4 || f[0] != 0) return len;
    double df = f[1] - f[0];
    if (df <= 0 || fabs(f[2] - f[1] - df) > 1e-3 * df) return len;
    return f[len - 1] >= df * (len / 2 + 1) ? len / 2 + 1 : len;
}

/* Linear interpolation of y(x) at f; x ascending. */
static double interp(const float *x, const float *y, int n, double f)
{
    if (n <= 0) return 0;
    if (f <= x[0]) return y[0];
    if (f >= x[n - 1]) return y[n - 1];
    int lo = 0, hi = n - 1;
    while (hi - lo > 1) { int m = (lo + hi) / 2; if (x[m] <= f) lo = m; else hi = m; }
    double t = (f - x[lo]) / (x[hi] - x[lo]);
    return y[lo] + t * (y[hi] - y[lo]);
}

/* ---------- A and C weighting ---------- */

static const double F1 = 20.598997, F2 = 107.65265, F3 = 737.86223, F4 = 12194.217;

/* Analogue weighting magnitude, normalised to 1 at 1 kHz; type 1 = A, 2 = C, else flat. */
static double weight_gain(int type, double f)
{
    if (type != 1 && type != 2) return 1;
    double g = 1;
    for (int pass = 0; pass < 2; pass++) {
        double q = pass ? f * f : 1e6;
        double c = (F4 * F4 * q) / ((q + F1 * F1) * (q + F4 * F4));
        if (type == 1) c *= q / sqrt((q + F2 * F2) * (q + F3 * F3));
        g = pass ? c / g : c;
    }
    return g;
}

/* Digital weighting by bilinear first-order sections, gain set to 1 at 1 kHz. */
typedef struct { double b0, b1, a1, z; } fo_t;
typedef struct { fo_t s[6]; int n; double g; } wchain;

static void wchain_init(wchain *c, int type, double fs)
{
    double K = 2 * fs, w[6]; int hp[6], n = 0;
    c->n = 0; c->g = 1;
    if (type != 1 && type != 2) return;
    w[n] = 2 * PI * F1; hp[n++] = 1; w[n] = 2 * PI * F1; hp[n++] = 1;
    if (type == 1) { w[n] = 2 * PI * F2; hp[n++] = 1; w[n] = 2 * PI * F3; hp[n++] = 1; }
    w[n] = 2 * PI * F4; hp[n++] = 0; w[n] = 2 * PI * F4; hp[n++] = 0;
    double om = 2 * PI * 1000 / fs, mag = 1;
    for (int i = 0; i < n; i++) {
        double d = K + w[i];
        fo_t *s = &c->s[i];
        s->b0 = hp[i] ? K / d : w[i] / d; s->b1 = hp[i] ? -K / d : w[i] / d; s->a1 = (w[i] - K) / d; s->z = 0;
        double nr = s->b0 + s->b1 * cos(om), ni = -s->b1 * sin(om), dr = 1 + s->a1 * cos(om), di = -s->a1 * sin(om);
        mag *= sqrt((nr * nr + ni * ni) / (dr * dr + di * di));
    }
    c->n = n; c->g = 1 / mag;
}

static double wchain_run(wchain *c, double x)
{
    for (int i = 0; i < c->n; i++) { fo_t *s = &c->s[i]; double y = s->b0 * x + s->z; s->z = s->b1 * x - s->a1 * y; x = y; }
    return x * c->g;
}

/* ---------- per-key channel state ---------- */

typedef struct { float *d; long cap; long long n; } ring;
static void ring_init(ring *r, long cap) { r->d = calloc(cap, sizeof(float)); r->cap = cap; r->n = 0; }
static void ring_push(ring *r, const float *x, long len)
{
    for (long i = 0; i < len; i++) r->d[(r->n + i) % r->cap] = x[i];
    r->n += len;
}
static long ring_avail(const ring *r) { return r->n < r->cap ? (long)r->n : r->cap; }
/* cnt samples that end skip samples before the newest one. */
static void ring_last(const ring *r, long cnt, long skip, double *out)
{
    long long s = r->n - skip - cnt;
    for (long i = 0; i < cnt; i++) out[i] = r->d[(s + i) % r->cap];
}

enum { K_RTA = 1, K_SPL, K_TF, K_HOWL, K_GAIN };
typedef struct chan {
    int kind; char key[128];
    ring a, b, c;                  /* RTA/HOWL: a; SPL: A, C, Z; TF and GAIN: measurement a, reference b */
    wchain wa, wc;                 /* SPL weighting filters */
    float delay; int hasDelay;     /* TF fixed delay / GAIN found delay, ms */
    float *resp[4]; int respCap;   /* TF: frequency, magnitude, phase, coherence */
    float *last; int lastLen;      /* RTA: last frame */
    float hg[1024]; long long hp[1024]; int hn;  /* GAIN: history of gains and stream positions */
    struct chan *next;
} chan;
static chan *chans;

static void chan_free(chan *c)
{
    free(c->a.d); free(c->b.d); free(c->c.d); free(c->last);
    for (int i = 0; i < 4; i++) free(c->resp[i]);
    free(c);
}
static void chan_clear(int kind)
{
    for (chan **p = &chans; *p;) {
        if ((*p)->kind == kind) { chan *c = *p; *p = c->next; chan_free(c); } else p = &(*p)->next;
    }
}
static chan *chan_find(int kind, const char *key)
{
    if (!key) key = "";
    for (chan *c = chans; c; c = c->next) if (c->kind == kind && !strncmp(c->key, key, 127)) return c;
    return NULL;
}
static chan *chan_new(int kind, const char *key, long capa, long capb, long capc)
{
    chan *c = calloc(1, sizeof(chan));
    c->kind = kind; strncpy(c->key, key ? key : "", 127);
    if (capa) ring_init(&c->a, capa);
    if (capb) ring_init(&c->b, capb);
    if (capc) ring_init(&c->c, capc);
    c->next = chans; chans = c;
    return c;
}

/* Averaged one-sided spectrum (mean square per bin, n/2+1 bins) of the last `want` samples. */
static int avg_psd(const ring *r, int n, int win, long want, double *P)
{
    long av = ring_avail(r);
    if (av < n) return -2;
    long L = want < n ? n : want; if (L > av) L = av;
    int hop = n / 2, F = 1 + (int)((L - n) / hop);
    long used = n + (long)(F - 1) * hop;
    double sw2, *w = make_window(win, n, &sw2), *buf = malloc(sizeof(double) * used);
    double *re = malloc(sizeof(double) * n), *im = malloc(sizeof(double) * n);
    ring_last(r, used, 0, buf);
    memset(P, 0, sizeof(double) * (n / 2 + 1));
    for (int f = 0; f < F; f++) {
        for (int i = 0; i < n; i++) { re[i] = buf[(long)f * hop + i] * w[i]; im[i] = 0; }
        fft(re, im, n, 0);
        for (int k = 0; k <= n / 2; k++) P[k] += re[k] * re[k] + im[k] * im[k];
    }
    for (int k = 0; k <= n / 2; k++) P[k] *= (k == 0 || k == n / 2 ? 1.0 : 2.0) / (n * sw2 * F);
    free(w); free(buf); free(re); free(im);
    return 0;
}

/* Fractional-octave band amplitudes (relative to full scale) from a mean-square spectrum. */
static void psd_bands(const double *P, int nb, double df, int B, float *amp, float *fre, int outLen)
{
    for (int i = 0; i < outLen; i++) {
        double fl = 1000 * pow(2, (double)i / B - 6.5), fu = fl * pow(2, 1.0 / B), s = 0;
        int k0 = (int)floor(fl / df - 0.5), k1 = (int)ceil(fu / df + 0.5);
        if (k0 < 0) k0 = 0;
        for (int k = k0; k <= k1 && k < nb; k++) {
            double ov = fmin((k + 0.5) * df, fu) - fmax((k - 0.5) * df, fl);
            if (ov > 0) s += P[k] * ov / df;
        }
        amp[i] = (float)(sqrt(2 * s) / FS16);
        if (fre) fre[i] = (float)sqrt(fl * fu);
    }
}

/* ---------- RTA ---------- */

static struct { int n, fs, win, weight, ok; } rta = { 16384, 48000, 2, 0, 0 };

int init_RTA(int point, int octave, int fs, int type, int weight)
{
    LOCK; (void)octave;
    chan_clear(K_RTA);
    rta.n = point >= 128 ? pow2le(point) : 16384;
    rta.fs = fs > 0 ? fs : 48000; rta.win = type; rta.weight = weight; rta.ok = 1;
    UNLOCK;
    return 0;
}

int acoustics_RTAAudio(float *audio, int len, const char *key)
{
    LOCK;
    int ret = -1;
    if (rta.ok && audio && len >= 0) {
        chan *c = chan_find(K_RTA, key);
        if (!c) { long cap = 4L * rta.fs; c = chan_new(K_RTA, key, cap > 2L * rta.n ? cap : 2L * rta.n, 0, 0); }
        ring_push(&c->a, audio, len);
        ret = 0;
    }
    UNLOCK;
    return ret;
}

static int rta_psd(chan *c, long length, double *P)
{
    int r = avg_psd(&c->a, rta.n, rta.win, length, P);
    if (r == 0) for (int k = 0; k <= rta.n / 2; k++) { double g = weight_gain(rta.weight, (double)k * rta.fs / rta.n); P[k] *= g * g; }
    return r;
}

int acoustics_RTA(float *output, float *outFre, int outLen, int length, const char *key, int isPause)
{
    LOCK;
    int ret = -1;
    chan *c = chan_find(K_RTA, key);
    if (rta.ok) {
        ret = -2;
        if (c && isPause && c->last && c->lastLen == outLen) {
            memcpy(output, c->last, sizeof(float) * outLen);
            for (int i = 0; i < outLen; i++) outFre[i] = (float)(1000 * pow(2, (i + 0.5) / (outLen / 11 > 0 ? outLen / 11 : 1) - 6.5));
            ret = 0;
        } else if (c) {
            double *P = malloc(sizeof(double) * (rta.n / 2 + 1));
            if (rta_psd(c, length, P) == 0) {
                psd_bands(P, rta.n / 2 + 1, (double)rta.fs / rta.n, outLen / 11 > 0 ? outLen / 11 : 1, output, outFre, outLen);
                free(c->last); c->last = malloc(sizeof(float) * outLen); c->lastLen = outLen;
                memcpy(c->last, output, sizeof(float) * outLen);
                ret = 0;
            }
            free(P);
        }
    }
    UNLOCK;
    return ret;
}

/* Saves the averaged spectrum: output[k] is the mean square of bin k (k*fs/N Hz), k <= N/2. */
int acoustics_SaveRTADatas(float *output, int outLen, int length, const char *key)
{
    LOCK;
    int ret = -1;
    chan *c = chan_find(K_RTA, key);
    if (rta.ok && c) {
        double *P = malloc(sizeof(double) * (rta.n / 2 + 1));
        ret = rta_psd(c, length, P);
        if (ret == 0) for (int k = 0; k < outLen; k++) output[k] = k <= rta.n / 2 ? (float)P[k] : 0;
        free(P);
    }
    UNLOCK;
    return ret;
}

int acoustics_LoadRTADatas(float *fftDatas, int len, float *output, int outLen, int fs)
{
    if (!fftDatas || len < 2 || fs <= 0) return -1;
    double *P = malloc(sizeof(double) * (len / 2 + 1));
    for (int k = 0; k <= len / 2; k++) P[k] = fftDatas[k];
    psd_bands(P, len / 2 + 1, (double)fs / len, outLen / 11 > 0 ? outLen / 11 : 1, output, NULL, outLen);
    free(P);
    return 0;
}

/* ---------- SPL and noise ---------- */

static int spl_fs = 48000, noise_fs = 48000;

int init_SPL(int fs) { LOCK; chan_clear(K_SPL); spl_fs = fs > 0 ? fs : 48000; UNLOCK; return 0; }

static chan *spl_chan(const char *key)
{
    chan *c = chan_find(K_SPL, key);
    if (!c) {
        long cap = 10L * spl_fs;
        c = chan_new(K_SPL, key, cap, cap, cap);
        wchain_init(&c->wa, 1, spl_fs); wchain_init(&c->wc, 2, spl_fs);
    }
    return c;
}

int init_ChannelSPL(const char *key) { LOCK; spl_chan(key); UNLOCK; return 0; }

int acoustics_SPLAudio(float *audio, int len, const char *key)
{
    if (!audio || len < 0) return -1;
    LOCK;
    chan *c = spl_chan(key);
    float *a = malloc(sizeof(float) * (len + 1)), *cc = malloc(sizeof(float) * (len + 1));
    for (int i = 0; i < len; i++) { a[i] = (float)wchain_run(&c->wa, audio[i]); cc[i] = (float)wchain_run(&c->wc, audio[i]); }
    ring_push(&c->a, a, len); ring_push(&c->b, cc, len); ring_push(&c->c, audio, len);
    free(a); free(cc);
    UNLOCK;
    return 0;
}

/* Exponential time weighting with time constant T (s) over the newest samples of r. */
static int time_weighted(const ring *r, int fs, float T, float *spl, float *pf, float *peak)
{
    long av = ring_avail(r);
    if (av <= 0) return -2;
    if (T <= 0) T = 0.125f;
    long M = (long)(5 * T * fs), Mp = (long)(fmax(T, 0.1) * fs);
    if (M > av) M = av;
    if (Mp > av) Mp = av;
    double *x = malloc(sizeof(double) * M), s = 0, ws = 0, pk = 0, k = exp(-1.0 / (T * fs)), w = 1;
    ring_last(r, M, 0, x);
    for (long m = 0; m < M; m++, w *= k) {
        double v = x[M - 1 - m];
        s += w * v * v; ws += w;
        if (m < Mp && fabs(v) > pk) pk = fabs(v);
    }
    free(x);
    double L = db10(s / ws / (REF_RMS * REF_RMS)), P = 20 * log10(pk / REF_RMS + 1e-15);
    if (spl) *spl = (float)L;
    if (peak) *peak = (float)P;
    if (pf) *pf = (float)(P - L);
    return 0;
}

static int weight_level(int which, float T, float *spl, float *pf, float *pk, const char *key)
{
    LOCK;
    chan *c = chan_find(K_SPL, key);
    int r = c ? time_weighted(which == 1 ? &c->a : which == 2 ? &c->b : &c->c, spl_fs, T, spl, pf, pk) : -1;
    UNLOCK;
    return r;
}
int acoustics_AWeight(float T, float *spl, float *pf, float *pk, const char *key) { return weight_level(1, T, spl, pf, pk, key); }
int acoustics_CWeight(float T, float *spl, float *pf, float *pk, const char *key) { return weight_level(2, T, spl, pf, pk, key); }
int acoustics_ZWeight(float T, float *spl, float *pf, float *pk, const char *key) { return weight_level(0, T, spl, pf, pk, key); }

void init_Noise(int len, int fs) { noise_fs = fs > 0 ? fs : 48000; (void)len; }

/* Level of one frame: weighting, then exponential averaging started at the frame's mean square. */
static float frame_noise(int type, float *audio, int len, float T)
{
    if (!audio || len <= 0) return -120;
    wchain c; wchain_init(&c, type, noise_fs);
    double *y = malloc(sizeof(double) * len), ms = 0;
    for (int i = 0; i < len; i++) { y[i] = wchain_run(&c, audio[i]); ms += y[i] * y[i]; }
    ms /= len;
    double k = exp(-1.0 / ((T > 0 ? T : 0.125) * noise_fs));
    for (int i = 0; i < len; i++) ms = k * ms + (1 - k) * y[i] * y[i];
    free(y);
    return (float)db10(ms / (REF_RMS * REF_RMS));
}
float acoustics_ANoise(float *audio, int len, float T) { return frame_noise(1, audio, len, T); }
float acoustics_CNoise(float *audio, int len, float T) { return frame_noise(2, audio, len, T); }
float acoustics_Noise(float *audio, int len, float T) { return frame_noise(0, audio, len, T); }

/* ---------- transfer function and response ---------- */

static struct { int n, fs, win, weight; } tf = { 32768, 48000, 2, 0 };

static void tf_reset(void)
{
    for (chan *c = chans; c; c = c->next) if (c->kind == K_TF) { c->a.n = 0; c->b.n = 0; }
}
void init_TransferFunction(int point, int octave, int fs, int type)
{
    LOCK; (void)octave;
    tf.n = point >= 128 ? pow2le(point) : 32768; tf.fs = fs > 0 ? fs : 48000; tf.win = type;
    tf_reset();
    UNLOCK;
}
void init_ResponseCompute(int point, int fs, int type, int weight)
{
    LOCK;
    tf.n = point >= 128 ? pow2le(point) : 32768; tf.fs = fs > 0 ? fs : 48000; tf.win = type; tf.weight = weight;
    tf_reset();
    UNLOCK;
}

static chan *tf_chan(const char *key)
{
    chan *c = chan_find(K_TF, key);
    if (!c) { long cap = 10L * tf.fs > 4L * tf.n ? 10L * tf.fs : 4L * tf.n; c = chan_new(K_TF, key, cap, cap, 0); }
    return c;
}

static int tf_push(float *audio, float *refAudio, int len, const char *key)
{
    if (!audio || !refAudio || len < 0) return -1;
    LOCK;
    chan *c = tf_chan(key);
    ring_push(&c->a, audio, len); ring_push(&c->b, refAudio, len);
    UNLOCK;
    return 0;
}
int acoustics_TransferFunctionAudio(float *audio, float *refAudio, int len, const char *key) { return tf_push(audio, refAudio, len, key); }
int acoustics_ResponseComputeAudio(float *audio, float *refAudio, int len, const char *key) { return tf_push(audio, refAudio, len, key); }

/* Impulse response from ref to meas over L samples (deconvolution, zero padded to M).
 * Returns the peak lag (fractional samples) within [0, maxLag]; ir gets M points. */
static double find_delay(const double *ref, const double *meas, long L, long maxLag, double **irOut, int *Mout)
{
    int M = pow2ge(2 * L);
    double *xr = calloc(M, 8), *xi = calloc(M, 8), *yr = calloc(M, 8), *yi = calloc(M, 8), pw = 0;
    for (long i = 0; i < L; i++) { xr[i] = ref[i]; yr[i] = meas[i]; }
    fft(xr, xi, M, 0); fft(yr, yi, M, 0);
    for (int k = 0; k < M; k++) pw += xr[k] * xr[k] + xi[k] * xi[k];
    double eps = 1e-3 * pw / M + 1e-20;
    for (int k = 0; k < M; k++) {
        double d = xr[k] * xr[k] + xi[k] * xi[k] + eps;
        double gr = (yr[k] * xr[k] + yi[k] * xi[k]) / d, gi = (yi[k] * xr[k] - yr[k] * xi[k]) / d;
        yr[k] = gr; yi[k] = gi;
    }
    fft(yr, yi, M, 1);
    if (maxLag > M / 2 - 2) maxLag = M / 2 - 2;
    long p = 0;
    for (long i = 1; i <= maxLag; i++) if (fabs(yr[i]) > fabs(yr[p])) p = i;
    double lag = p;
    if (p > 0) {
        double a = fabs(yr[p - 1]), b = fabs(yr[p]), c = fabs(yr[p + 1]), d = a - 2 * b + c;
        if (d < 0) lag += 0.5 * (a - c) / d;
    }
    free(xr); free(xi); free(yi);
    if (irOut) { *irOut = yr; *Mout = M; } else free(yr);
    return lag;
}

/* output: impulse response from reference to measurement; delay: its peak in ms. */
int acoustics_TransferFunction(float *output, int outLen, float *delay, int length, const char *key)
{
    LOCK;
    int ret = -1;
    chan *c = chan_find(K_TF, key);
    if (c) {
        long av = ring_avail(&c->a), L = length > tf.n ? length : tf.n;
        ret = -2;
        if (av >= tf.n / 4) {
            if (L > av) L = av;
            double *r = malloc(8 * L), *m = malloc(8 * L), *ir; int M;
            ring_last(&c->b, L, 0, r); ring_last(&c->a, L, 0, m);
            double lag = find_delay(r, m, L, L / 2, &ir, &M);
            for (int i = 0; i < outLen; i++) output[i] = i < M ? (float)ir[i] : 0;
            if (delay) *delay = (float)(lag * 1000.0 / tf.fs);
            free(r); free(m); free(ir);
            ret = 0;
        }
    }
    UNLOCK;
    return ret;
}

void acoustics_SetResponseDelay(float delay, const char *key)
{
    LOCK;
    chan *c = tf_chan(key);
    c->delay = delay; c->hasDelay = 1;
    UNLOCK;
}

static double crest_db(const double *x, long n)
{
    double s = 0, p = 0;
    for (long i = 0; i < n; i++) { s += x[i] * x[i]; if (fabs(x[i]) > p) p = fabs(x[i]); }
    return s > 0 ? 20 * log10(p / sqrt(s / n)) : 0;
}

/* H = Sxy/Sxx and coherence over frames of the aligned signals; fills the channel's arrays. */
static int response(chan *c, long length, float *con)
{
    int n = tf.n, hop = n / 2;
    double d = c->delay * tf.fs / 1000.0;
    if (d < 0) d = 0;
    long di = (long)floor(d), av = ring_avail(&c->a);
    double frac = d - di;
    if (av - di < n) return -2;
    long L = length > n ? length : n;
    if (L > av - di) L = av - di;
    int F = 1 + (int)((L - n) / hop);
    L = n + (long)(F - 1) * hop;
    double *r = malloc(8 * L), *m = malloc(8 * L), sw2, *w = make_window(tf.win, n, &sw2);
    ring_last(&c->b, L, di, r); ring_last(&c->a, L, 0, m);
    int nb = n / 2 + 1;
    double *sxx = calloc(nb, 8), *syy = calloc(nb, 8), *sxr = calloc(nb, 8), *sxi = calloc(nb, 8);
    double *xr = malloc(8 * n), *xi = malloc(8 * n), *yr = malloc(8 * n), *yi = malloc(8 * n);
    for (int f = 0; f < F; f++) {
        for (int i = 0; i < n; i++) { xr[i] = r[(long)f * hop + i] * w[i]; yr[i] = m[(long)f * hop + i] * w[i]; xi[i] = yi[i] = 0; }
        fft(xr, xi, n, 0); fft(yr, yi, n, 0);
        for (int k = 0; k < nb; k++) {
            sxx[k] += xr[k] * xr[k] + xi[k] * xi[k]; syy[k] += yr[k] * yr[k] + yi[k] * yi[k];
            sxr[k] += yr[k] * xr[k] + yi[k] * xi[k]; sxi[k] += yi[k] * xr[k] - yr[k] * xi[k];
        }
    }
    for (int i = 0; i < 4; i++) if (c->respCap < n) c->resp[i] = realloc(c->resp[i], sizeof(float) * n);
    if (c->respCap < n) c->respCap = n;
    float *fre = c->resp[0], *mag = c->resp[1], *ph = c->resp[2], *coe = c->resp[3];
    for (int k = 0; k < nb; k++) {
        double f = (double)k * tf.fs / n, hr = 0, hi = 0, g = 0;
        if (sxx[k] > 1e-20) { hr = sxr[k] / sxx[k]; hi = sxi[k] / sxx[k]; }
        double a = 2 * PI * k * frac / n, cr = hr * cos(a) - hi * sin(a), ci = hr * sin(a) + hi * cos(a);
        if (sxx[k] > 1e-20 && syy[k] > 1e-20) g = (sxr[k] * sxr[k] + sxi[k] * sxi[k]) / (sxx[k] * syy[k]);
        double wg = weight_gain(tf.weight, f);
        fre[k] = (float)f;
        mag[k] = (float)(10 * log10(cr * cr + ci * ci + 1e-30) + 20 * log10(wg + 1e-30));
        ph[k] = (float)(atan2(ci, cr) * 180 / PI);
        coe[k] = (float)(g > 1 ? 1 : g);
    }
    for (int k = nb; k < n; k++) { fre[k] = (float)((double)k * tf.fs / n); mag[k] = mag[n - k]; ph[k] = -ph[n - k]; coe[k] = coe[n - k]; }
    if (con) *con = (float)(crest_db(r, L) - crest_db(m, L));
    free(r); free(m); free(w); free(sxx); free(syy); free(sxr); free(sxi); free(xr); free(xi); free(yr); free(yi);
    return 0;
}

typedef struct { float *frequency, *response, *phase, *coe; int len; } responseInfo;

/* info gets magnitude/phase/coherence of the measurement against the reference, aligned by the
 * delay set with acoustics_SetResponseDelay; con gets the compression factor: the crest factor
 * of the reference minus that of the measurement, in dB. */
int acoustics_ResponseCompute(responseInfo *info, int length, float *con, const char *key)
{
    LOCK;
    chan *c = chan_find(K_TF, key);
    int ret = c ? response(c, length, con) : -1;
    if (ret == 0) { info->frequency = c->resp[0]; info->response = c->resp[1]; info->phase = c->resp[2]; info->coe = c->resp[3]; info->len = tf.n; }
    UNLOCK;
    return ret;
}

/* frequency gets the magnitude (as TFSaveFileInfo.Frequency holds it), phase and coherence. */
int acoustics_SaveResponseDatas(float *frequency, float *phase, float *coherence, int len, int audioLen, const char *key)
{
    LOCK;
    chan *c = chan_find(K_TF, key);
    float con;
    int ret = c ? response(c, audioLen, &con) : -1;
    if (ret == 0) for (int i = 0; i < len && i < tf.n; i++) { frequency[i] = c->resp[1][i]; phase[i] = c->resp[2][i]; coherence[i] = c->resp[3][i]; }
    UNLOCK;
    return ret;
}

/* Subtracts the microphone's own curve (refFre/refCurve, dB) from curve in place. */
int acoustics_MicCurveCalibration(float *fre, float *curve, int len, float *refFre, float *refCurve, int refLen, const char *key)
{
    if (!fre || !curve || !refFre || !refCurve || refLen < 1) return -1;
    (void)key;
    for (int i = 0; i < len; i++) curve[i] -= (float)interp(refFre, refCurve, refLen, fre[i]);
    return 0;
}

/* ---------- curves: averaging, smoothing, joining, difference, resampling ---------- */

typedef struct { float *f, *m, *p, *c; int cap; } curvebuf;
static curvebuf cb_avg, cb_join, cb_diff, cb_change;
static void cb_size(curvebuf *b, int n)
{
    int cap = b->cap;
    grow(&b->f, &cap, n); cap = b->cap; grow(&b->m, &cap, n); cap = b->cap; grow(&b->p, &cap, n); cap = b->cap; grow(&b->c, &b->cap, n);
}
static void cb_out(curvebuf *b, responseInfo *o, int n) { o->frequency = b->f; o->response = b->m; o->phase = b->p; o->coe = b->c; o->len = n; }

/* Value of curve `in` at frequency f: magnitude dB, phase deg, coherence (1 when absent). */
static void curve_at(const responseInfo *in, int nr, int idx, double f, double *m, double *p, double *c)
{
    if (idx >= 0) {
        *m = in->response[idx]; *p = in->phase ? in->phase[idx] : 0; *c = in->coe ? in->coe[idx] : 1;
        return;
    }
    *m = interp(in->frequency, in->response, nr, f);
    *c = in->coe ? interp(in->frequency, in->coe, nr, f) : 1;
    *p = 0;
    if (in->phase) {
        int lo = 0, hi = nr - 1;
        if (f <= in->frequency[0]) { *p = in->phase[0]; return; }
        if (f >= in->frequency[hi]) { *p = in->phase[hi]; return; }
        while (hi - lo > 1) { int mm = (lo + hi) / 2; if (in->frequency[mm] <= f) lo = mm; else hi = mm; }
        double t = (f - in->frequency[lo]) / (in->frequency[hi] - in->frequency[lo]);
        *p = wrap180(in->phase[lo] + t * wrap180(in->phase[hi] - in->phase[lo]));
    }
}
static int same_axis(const responseInfo *a, const responseInfo *b)
{
    if (a->len != b->len) return 0;
    for (int i = 0; i < a->len; i++) if (fabs(a->frequency[i] - b->frequency[i]) > 1e-3) return 0;
    return 1;
}
static void mirror(curvebuf *b, int nr, int n)
{
    for (int k = nr; k < n; k++) { int s = n - k; if (s < 0 || s >= nr) s = nr - 1; b->m[k] = b->m[s]; b->p[k] = -b->p[s]; b->c[k] = b->c[s]; }
}

/* Power average of the magnitudes, vector average of the phases, mean coherence. */
int acoustics_ResponseAverage(responseInfo *inInfo, responseInfo *outInfo, int channel, int fs)
{
    if (!inInfo || channel < 1 || inInfo[0].len < 1) return -1;
    (void)fs;
    LOCK;
    const responseInfo *a = &inInfo[0];
    int n = a->len, nr = real_bins(a->frequency, n);
    cb_size(&cb_avg, n);
    for (int k = 0; k < nr; k++) {
        double f = a->frequency[k], pw = 0, re = 0, im = 0, cs = 0;
        for (int j = 0; j < channel; j++) {
            const responseInfo *b = &inInfo[j];
            double m, p, c;
            curve_at(b, real_bins(b->frequency, b->len), same_axis(a, b) ? k : -1, f, &m, &p, &c);
            double amp = pow(10, m / 20);
            pw += amp * amp; re += amp * cos(p * PI / 180); im += amp * sin(p * PI / 180); cs += c;
        }
        cb_avg.f[k] = (float)f; cb_avg.m[k] = (float)db10(pw / channel);
        cb_avg.p[k] = (float)(atan2(im, re) * 180 / PI); cb_avg.c[k] = (float)(cs / channel);
    }
    for (int k = nr; k < n; k++) cb_avg.f[k] = a->frequency[k];
    mirror(&cb_avg, nr, n);
    cb_out(&cb_avg, outInfo, n);
    UNLOCK;
    return 0;
}

/* Fractional-octave smoothing (1/octave of an octave wide): power mean of magnitudes in dB. */
static int smooth(const float *fre, const float *in, float *out, int len, int octave, int phase)
{
    if (!fre || !in || !out || len < 1) return -1;
    if (octave <= 0) { memcpy(out, in, sizeof(float) * len); return 0; }
    int nr = real_bins(fre, len);
    double r = pow(2, 0.5 / octave), *s1 = calloc(nr + 1, 8), *s2 = calloc(nr + 1, 8);
    for (int i = 0; i < nr; i++) {
        double a = phase ? cos(in[i] * PI / 180) : pow(10, in[i] / 10.0), b = phase ? sin(in[i] * PI / 180) : 0;
        s1[i + 1] = s1[i] + a; s2[i + 1] = s2[i] + b;
    }
    int lo = 0, hi = 0;
    for (int i = 0; i < nr; i++) {
        double f = fre[i];
        while (lo < i && fre[lo] < f / r) lo++;
        if (hi < i) hi = i;
        while (hi + 1 < nr && fre[hi + 1] <= f * r) hi++;
        double a = s1[hi + 1] - s1[lo], b = s2[hi + 1] - s2[lo];
        out[i] = (float)(phase ? atan2(b, a) * 180 / PI : db10(a / (hi - lo + 1)));
    }
    for (int k = nr; k < len; k++) { int s = len - k; if (s >= nr) s = nr - 1; out[k] = phase ? -out[s] : out[s]; }
    free(s1); free(s2);
    return 0;
}
int acoustics_Smooth(float *fre, float *input, float *output, int len, int fs, int octave) { (void)fs; return smooth(fre, input, output, len, octave, 0); }
int acoustics_PhaseSmooth(float *fre, float *input, float *output, int len, int fs, int octave) { (void)fs; return smooth(fre, input, output, len, octave, 1); }

/* Combined response of the two curves when info1 is delayed by `delay` ms: H1*e^(-jwd) + H2,
 * or with info2's polarity reversed when flag is false. */
int acoustics_ConnectingCurve(responseInfo info1, responseInfo info2, float delay, int flag, responseInfo *info)
{
    if (info1.len < 1 || info2.len < 1 || !info1.phase || !info2.phase) return -1;
    LOCK;
    int n = info1.len, nr = real_bins(info1.frequency, n), nr2 = real_bins(info2.frequency, info2.len), same = same_axis(&info1, &info2);
    cb_size(&cb_join, n);
    for (int k = 0; k < nr; k++) {
        double f = info1.frequency[k], m1, p1, c1, m2, p2, c2;
        curve_at(&info1, nr, k, f, &m1, &p1, &c1);
        curve_at(&info2, nr2, same ? k : -1, f, &m2, &p2, &c2);
        double a1 = pow(10, m1 / 20), ph1 = p1 * PI / 180 - 2 * PI * f * delay / 1000.0, a2 = (flag ? 1 : -1) * pow(10, m2 / 20);
        double re = a1 * cos(ph1) + a2 * cos(p2 * PI / 180), im = a1 * sin(ph1) + a2 * sin(p2 * PI / 180);
        cb_join.f[k] = (float)f; cb_join.m[k] = (float)db10(re * re + im * im);
        cb_join.p[k] = (float)(atan2(im, re) * 180 / PI); cb_join.c[k] = (float)fmin(c1, c2);
    }
    for (int k = nr; k < n; k++) cb_join.f[k] = info1.frequency[k];
    mirror(&cb_join, nr, n);
    cb_out(&cb_join, info, n);
    UNLOCK;
    return 0;
}

/* info1 minus info2: magnitude difference in dB and phase difference, on info1's axis. */
int acoustics_DifferCurve(responseInfo info1, responseInfo info2, responseInfo *info)
{
    if (info1.len < 1 || info2.len < 1) return -1;
    LOCK;
    int n = info1.len, nr2 = real_bins(info2.frequency, info2.len), same = same_axis(&info1, &info2);
    cb_size(&cb_diff, n);
    for (int k = 0; k < n; k++) {
        double f = info1.frequency[k], m1, p1, c1, m2, p2, c2;
        curve_at(&info1, n, k, f, &m1, &p1, &c1);
        curve_at(&info2, nr2, same ? k : -1, f, &m2, &p2, &c2);
        cb_diff.f[k] = (float)f; cb_diff.m[k] = (float)(m1 - m2); cb_diff.p[k] = (float)wrap180(p1 - p2); cb_diff.c[k] = (float)fmin(c1, c2);
    }
    cb_out(&cb_diff, info, n);
    UNLOCK;
    return 0;
}

/* Resamples a curve onto the response axis of the current FFT size: N points at k*fs/N. */
int test_CurveFFTChange(responseInfo inInfo, responseInfo *outInfo)
{
    if (inInfo.len < 1 || !inInfo.frequency || !inInfo.response) return -1;
    LOCK;
    int n = tf.n, nb = n / 2 + 1, nr = real_bins(inInfo.frequency, inInfo.len);
    cb_size(&cb_change, n);
    for (int k = 0; k < n; k++) {
        double f = (double)k * tf.fs / n, m, p, c;
        cb_change.f[k] = (float)f;
        if (k < nb) { curve_at(&inInfo, nr, -1, f, &m, &p, &c); cb_change.m[k] = (float)m; cb_change.p[k] = (float)p; cb_change.c[k] = (float)c; }
    }
    mirror(&cb_change, nb, n);
    cb_out(&cb_change, outInfo, n);
    UNLOCK;
    return 0;
}

/* ---------- phase delay between two responses ---------- */

typedef struct { float *fre, *delay, *reDelay; int len; float delayAverage, delayAll, reDelayAverage, reDelayAll; } phaseDelay;
static float pd_coe = 0, pd_mag = 0;
static float *pd_f, *pd_d, *pd_r; static int pd_cap1, pd_cap2, pd_cap3;

void init_PhaseDelay(float coeThreshold, float magDifThreshold) { pd_coe = coeThreshold; pd_mag = magDifThreshold; }

/* Per frequency, the delay to add to info1 so that it is in phase with info2 (delay) or in
 * reversed phase (reDelay), in ms. Average: plain mean; All: mean weighted by level. */
static int phase_delay(const responseInfo *a, const responseInfo *b, double f1, double f2, int thr, phaseDelay *o)
{
    if (!a->phase || !b->phase || a->len < 1 || b->len < 1) return -1;
    LOCK;
    int n = real_bins(a->frequency, a->len), nb = real_bins(b->frequency, b->len), same = same_axis(a, b), cnt = 0;
    grow(&pd_f, &pd_cap1, n); grow(&pd_d, &pd_cap2, n); grow(&pd_r, &pd_cap3, n);
    double sd = 0, sr = 0, wd = 0, wr = 0, ws = 0;
    for (int k = 0; k < n; k++) {
        double f = a->frequency[k], m1, p1, c1, m2, p2, c2;
        if (f < 20 || f < f1 || f > f2) continue;
        curve_at(a, n, k, f, &m1, &p1, &c1);
        curve_at(b, nb, same ? k : -1, f, &m2, &p2, &c2);
        if (thr && (c1 < pd_coe || c2 < pd_coe || (pd_mag > 0 && fabs(m1 - m2) > pd_mag))) continue;
        double d = -wrap180(p2 - p1) / (360 * f) * 1000, r = -wrap180(p2 - p1 + 180) / (360 * f) * 1000, w = pow(10, (m1 + m2) / 20);
        pd_f[cnt] = (float)f; pd_d[cnt] = (float)d; pd_r[cnt] = (float)r; cnt++;
        sd += d; sr += r; wd += w * d; wr += w * r; ws += w;
    }
    int ret = -1;
    if (cnt > 0) {
        o->fre = pd_f; o->delay = pd_d; o->reDelay = pd_r; o->len = cnt;
        o->delayAverage = (float)(sd / cnt); o->reDelayAverage = (float)(sr / cnt);
        o->delayAll = (float)(ws > 0 ? wd / ws : sd / cnt); o->reDelayAll = (float)(ws > 0 ? wr / ws : sr / cnt);
        ret = 0;
    }
    UNLOCK;
    return ret;
}
int acoustics_AutoPhaseDelay(responseInfo info1, responseInfo info2, phaseDelay *delay) { return phase_delay(&info1, &info2, 0, 1e9, 1, delay); }
int acoustics_ManualPhaseDelay(responseInfo info1, responseInfo info2, float f1, float f2, phaseDelay *delay)
{
    return phase_delay(&info1, &info2, fmin(f1, f2), fmax(f1, f2), 0, delay);
}

/* ---------- signal generators (samples in 16-bit units, range 1.0 = full scale) ---------- */

static unsigned long long rng = 0x9E3779B97F4A7C15ULL;
static double urand(void) { rng ^= rng << 13; rng ^= rng >> 7; rng ^= rng << 17; return (double)(rng >> 11) / 9007199254740992.0 * 2 - 1; }

void acoustics_Sine(float *output, int outLen, int fs, float f, float range)
{
    for (int i = 0; i < outLen; i++) output[i] = (float)(range * FS16 * sin(2 * PI * f * i / fs));
}

/* Pink noise whose peak is range * full scale. */
void acoustics_Pink(float *output, int outLen, float range)
{
    if (!output || outLen <= 0) return;
    double b[7] = { 0 }, pk = 0;
    for (int i = -4096; i < outLen; i++) {
        double w = urand();
        b[0] = 0.99886 * b[0] + w * 0.0555179; b[1] = 0.99332 * b[1] + w * 0.0750759; b[2] = 0.96900 * b[2] + w * 0.1538520;
        b[3] = 0.86650 * b[3] + w * 0.3104856; b[4] = 0.55000 * b[4] + w * 0.5329522; b[5] = -0.7616 * b[5] - w * 0.0168980;
        double p = b[0] + b[1] + b[2] + b[3] + b[4] + b[5] + b[6] + w * 0.5362;
        b[6] = w * 0.115926;
        if (i >= 0) { output[i] = (float)p; if (fabs(p) > pk) pk = fabs(p); }
    }
    for (int i = 0; i < outLen; i++) output[i] = (float)(output[i] / pk * range * FS16);
}

/* Logarithmic sweep from startF to endF; the amplitude goes from startRange to endRange. */
void acoustics_Sweep(float *output, int outLen, int fs, float startF, float endF, float startRange, float endRange)
{
    if (!output || outLen <= 0 || fs <= 0) return;
    double f1 = startF > 1 ? startF : 1, f2 = endF < fs / 2.0 ? endF : fs / 2.0, T = (double)outLen / fs;
    if (f2 <= f1) f2 = f1 * 1.0001;
    double k = log(f2 / f1), fade = fmin(outLen / 20.0, fs / 100.0);
    for (int i = 0; i < outLen; i++) {
        double t = (double)i / fs, u = (double)i / outLen;
        double amp = startRange > 0 && endRange > 0 ? startRange * pow(endRange / startRange, u) : startRange + (endRange - startRange) * u;
        double g = i < fade ? 0.5 - 0.5 * cos(PI * i / fade) : outLen - 1 - i < fade ? 0.5 - 0.5 * cos(PI * (outLen - 1 - i) / fade) : 1;
        output[i] = (float)(amp * g * FS16 * sin(2 * PI * f1 * T / k * (exp(t * k / T) - 1)));
    }
}

/* ---------- sound amplification gain ---------- */

static struct { int fs; float mc, rc, delayTime, outTime; } sag = { 48000, 0, 0, 1, 10 };

void init_SoundAmplificationGain(int fs, float measureCompen, float refCompen, float delayTime, float outTime)
{
    LOCK;
    chan_clear(K_GAIN);
    sag.fs = fs > 0 ? fs : 48000; sag.mc = measureCompen; sag.rc = refCompen;
    sag.delayTime = delayTime > 0 ? delayTime : 1; sag.outTime = outTime > 0 ? outTime : 10;
    UNLOCK;
}

int acoustics_SoundAmplificationGainAudio(float *audio, float *refAudio, int len, const char *key)
{
    if (!audio || !refAudio || len < 0) return -1;
    LOCK;
    chan *c = chan_find(K_GAIN, key);
    if (!c) { long cap = (long)((2 * sag.delayTime + sag.outTime + 2) * sag.fs); c = chan_new(K_GAIN, key, cap, cap, 0); }
    ring_push(&c->a, audio, len); ring_push(&c->b, refAudio, len);
    UNLOCK;
    return 0;
}

/* Measurement level minus reference level (each with its compensation), over len samples, the
 * measurement taken later by the found delay. FLT_MAX when there is not enough audio. */
float acoustics_SoundAmplificationGain(int len, const char *key)
{
    LOCK;
    chan *c = chan_find(K_GAIN, key);
    float g = FLT_MAX;
    long d = c && c->hasDelay ? (long)lround(c->delay * sag.fs / 1000.0) : 0;
    if (c && len > 0 && ring_avail(&c->a) >= len + d) {
        double *m = malloc(8 * (size_t)len), *r = malloc(8 * (size_t)len), sm = 0, sr = 0;
        ring_last(&c->a, len, 0, m); ring_last(&c->b, len, d, r);
        for (int i = 0; i < len; i++) { sm += m[i] * m[i]; sr += r[i] * r[i]; }
        g = (float)(db10(sm / len) + sag.mc - db10(sr / len) - sag.rc);
        int h = c->hn % 1024; c->hg[h] = g; c->hp[h] = c->a.n; c->hn++;
        free(m); free(r);
    }
    UNLOCK;
    return g;
}

/* Delay of the measurement behind the reference, in ms; returns 1 when found. */
int acoustics_SoundDelay(const char *key, float *delay)
{
    LOCK;
    chan *c = chan_find(K_GAIN, key);
    int ret = -1;
    long maxLag = (long)(sag.delayTime * sag.fs), L = 2 * maxLag + sag.fs / 2;
    if (c) {
        ret = 0;
        if (L > ring_avail(&c->a)) L = ring_avail(&c->a);
        if (L > maxLag / 2 && L >= 1024) {
            double *r = malloc(8 * L), *m = malloc(8 * L), *ir, s = 0; int M;
            ring_last(&c->b, L, 0, r); ring_last(&c->a, L, 0, m);
            double lag = find_delay(r, m, L, maxLag < L - 1 ? maxLag : L - 1, &ir, &M);
            for (int i = 0; i < M; i++) s += ir[i] * ir[i];
            long p = lround(lag);
            if (s > 0 && ir[p] * ir[p] > 20 * s / M) {
                c->delay = (float)(lag * 1000.0 / sag.fs); c->hasDelay = 1;
                if (delay) *delay = c->delay;
                ret = 1;
            }
            free(r); free(m); free(ir);
        }
    }
    UNLOCK;
    return ret;
}

/* Mean of the gains read over the last outTime seconds of audio. */
float acoustics_AverageGain(const char *key)
{
    LOCK;
    chan *c = chan_find(K_GAIN, key);
    double s = 0; int n = 0;
    if (c) {
        int cnt = c->hn < 1024 ? c->hn : 1024;
        for (int i = 0; i < cnt; i++) if (c->hp[i] >= c->a.n - (long long)(sag.outTime * sag.fs)) { s += c->hg[i]; n++; }
    }
    UNLOCK;
    return n ? (float)(s / n) : FLT_MAX;
}

/* ---------- licence (offline): always refuses ---------- */

int login_CreateScrip(const char *username, const char *psw, const char *file) { (void)username; (void)psw; (void)file; return -1; }
int login_CheckScrip(const char *username, const char *psw, const char *file) { (void)username; (void)psw; (void)file; return -1; }
int login_GetModule(const char *file, char *info) { (void)file; if (info) info[0] = 0; return -1; }
int login_SetModule(const char *file, const char *info) { (void)file; (void)info; return -1; }

/* ---------- howl detection ---------- */

static struct { float thr; int n, fs; } howl = { 7500, 16384, 48000 };

int init_Howl(float threshold, int fftLen, int fs, const char *key)
{
    LOCK;
    howl.thr = threshold; howl.n = fftLen >= 256 ? pow2le(fftLen) : 16384; howl.fs = fs > 0 ? fs : 48000;
    if (key) { chan *c = chan_find(K_HOWL, key); if (c) c->a.n = 0; } else chan_clear(K_HOWL);
    UNLOCK;
    return 0;
}

int acoustics_HowlAudio(float *audio, int len, const char *key)
{
    if (!audio || len < 0) return -1;
    LOCK;
    chan *c = chan_find(K_HOWL, key);
    if (!c) c = chan_new(K_HOWL, key, 2L * howl.n, 0, 0);
    ring_push(&c->a, audio, len);
    UNLOCK;
    return 0;
}

/* Frequencies (at most 10, strongest first) of tonal peaks whose sine amplitude, in 16-bit
 * units, is above the threshold. */
int acoustics_Howl(float *fre, int *len, const char *key)
{
    LOCK;
    chan *c = chan_find(K_HOWL, key);
    int ret = -1, n = howl.n;
    if (c && ring_avail(&c->a) >= n) {
        double sw2, *w = make_window(2, n, &sw2), sw = 0, *re = malloc(8 * n), *im = calloc(n, 8), *A = malloc(8 * (n / 2 + 1));
        ring_last(&c->a, n, 0, re);
        for (int i = 0; i < n; i++) { re[i] *= w[i]; sw += w[i]; }
        fft(re, im, n, 0);
        for (int k = 0; k <= n / 2; k++) A[k] = 2 * sqrt(re[k] * re[k] + im[k] * im[k]) / sw;
        float pf[10], pa[10]; int np = 0;
        for (int k = 5; k < n / 2 - 5; k++) {
            if (A[k] < howl.thr || A[k] < A[k - 1] || A[k] < A[k + 1] || A[k] < A[k - 2] || A[k] < A[k + 2]) continue;
            if (A[k] < 2 * A[k - 5] || A[k] < 2 * A[k + 5]) continue;   /* tonal: 6 dB above its surroundings */
            double a = log(A[k - 1] + 1e-12), b = log(A[k] + 1e-12), cc = log(A[k + 1] + 1e-12), d = a - 2 * b + cc;
            float f = (float)((k + (d < 0 ? 0.5 * (a - cc) / d : 0)) * howl.fs / n);
            int pos = np < 10 ? np++ : 10;
            while (pos > 0 && pa[pos - 1] < A[k]) { if (pos < 10) { pa[pos] = pa[pos - 1]; pf[pos] = pf[pos - 1]; } pos--; }
            if (pos < 10) { pa[pos] = (float)A[k]; pf[pos] = f; }
        }
        for (int i = 0; i < np; i++) fre[i] = pf[i];
        *len = np;
        free(w); free(re); free(im); free(A);
        ret = 0;
    }
    UNLOCK;
    return ret;
}

/* ---------- distortion ---------- */

static struct { int len, fs, type; } dist = { 8192, 48000, 2 };

int init_Distorition(int len, int fs, int type)
{
    dist.len = len >= 256 ? len : 8192; dist.fs = fs > 0 ? fs : 48000; dist.type = type;
    return 0;
}

/* Energy of spectrum P in the band fc/r..fc*r, at least +-2 bins around fc. */
static double band_energy(const double *P, int nb, double df, double r, double fc)
{
    double s = 0;
    int k0 = (int)floor(fmin(fc / r / df, fc / df - 2)), k1 = (int)ceil(fmax(fc * r / df, fc / df + 2));
    for (int k = k0 < 1 ? 1 : k0; k <= k1 && k < nb; k++) s += P[k];
    return s;
}

/* THD (a ratio) at each frequency of fre: the analysis frame is the one where that frequency is
 * strongest (a steady tone or a sweep); harmonics 2..10 are summed over bands 1/oct octave wide
 * (at least +-2 bins). A frequency more than 40 dB below the strongest one gives 0. */
int acoustics_Distorition(float *audio, int len, float *fre, int freLen, int oct, float *thd)
{
    if (!audio || !fre || !thd || len < 256 || freLen < 1) return -1;
    int L = pow2le(dist.len < len ? dist.len : len), hop = L / 4, F = 1 + (len - L) / hop, nb = L / 2 + 1;
    double sw2, *w = make_window(dist.type == 0 || dist.type == 3 ? 2 : dist.type, L, &sw2);
    double *P = malloc(sizeof(double) * (size_t)F * nb), *re = malloc(8 * L), *im = malloc(8 * L), df = (double)dist.fs / L;
    double r = oct > 0 ? pow(2, 0.5 / oct) : 1;
    for (int f = 0; f < F; f++) {
        for (int i = 0; i < L; i++) { re[i] = audio[(long)f * hop + i] * w[i]; im[i] = 0; }
        fft(re, im, L, 0);
        for (int k = 0; k < nb; k++) P[(size_t)f * nb + k] = re[k] * re[k] + im[k] * im[k];
    }
    double *E1 = malloc(8 * freLen), emax = 0;
    int *fr = malloc(sizeof(int) * freLen);
    for (int i = 0; i < freLen; i++) {
        E1[i] = 0; fr[i] = 0;
        if (fre[i] <= 0 || fre[i] >= dist.fs / 2.0) continue;
        for (int f = 0; f < F; f++) { double e = band_energy(P + (size_t)f * nb, nb, df, r, fre[i]); if (e > E1[i]) { E1[i] = e; fr[i] = f; } }
        if (E1[i] > emax) emax = E1[i];
    }
    for (int i = 0; i < freLen; i++) {
        double h = 0;
        thd[i] = 0;
        if (E1[i] <= 0 || E1[i] < emax * 1e-4) continue;
        for (int k = 2; k <= 10 && k * fre[i] * r < dist.fs / 2.0; k++) h += band_energy(P + (size_t)fr[i] * nb, nb, df, r, k * fre[i]);
        thd[i] = (float)sqrt(h / E1[i]);
    }
    free(w); free(P); free(re); free(im); free(E1); free(fr);
    return 0;
}

/* ---------- reverberation ---------- */

static struct { int len, fs, fftLen; float thr; } rev = { 262144, 48000, 16384, 35 };
static float *rev_audio; static int rev_n, rev_cap;
static float rev_out[8 * 9];
/* Octave bands as the callers read them: 125 Hz .. 8 kHz, then 63 Hz last. */
static const double rev_fc[8] = { 125, 250, 500, 1000, 2000, 4000, 8000, 63 };

int init_Reverb(int len, int fs, int fftLen, float threshold)
{
    LOCK;
    rev.len = len > 0 ? len : 262144; rev.fs = fs > 0 ? fs : 48000; rev.fftLen = fftLen; rev.thr = threshold; rev_n = 0;
    UNLOCK;
    return 0;
}

/* Keeps recorded audio for acoustics_Reverb when that is called without audio. */
int acoustics_ReverbAudio(float *audio, int len)
{
    if (!audio || len < 0) return -1;
    LOCK;
    grow(&rev_audio, &rev_cap, rev_n + len);
    memcpy(rev_audio + rev_n, audio, sizeof(float) * len); rev_n += len;
    UNLOCK;
    return 0;
}

/* Smooth octave-band mask (flat inside the band, cosine edges 1/3 octave wide). */
static double oct_mask(double f, double fc)
{
    if (f <= 0) return 0;
    double x = fabs(log2(f / fc)), w = 1.0 / 6;
    return x <= 0.5 - w ? 1 : x >= 0.5 + w ? 0 : pow(cos(PI / 2 * (x - 0.5 + w) / (2 * w)), 2);
}

/* Band-filters X (spectrum of M points) into y (real, first n points); fc <= 0: no filter. */
static void band_signal(const double *Xr, const double *Xi, int M, int fs, double fc, double *y, int n)
{
    double *re = malloc(8 * M), *im = malloc(8 * M);
    for (int k = 0; k < M; k++) {
        double f = (double)(k <= M / 2 ? k : M - k) * fs / M, g = fc > 0 ? oct_mask(f, fc) : 1;
        re[k] = Xr[k] * g; im[k] = Xi[k] * g;
    }
    fft(re, im, M, 1);
    memcpy(y, re, 8 * n);
    free(re); free(im);
}

/* Decay parameters of one impulse response y (n samples): Schroeder backward integration from the
 * energy peak to where the decay meets the noise (noise subtracted), then line fits. */
static void decay_params(const double *y, int n, int fs, float *o)
{
    memset(o, 0, 9 * sizeof(float));
    int p = 0;
    for (int i = 1; i < n; i++) if (y[i] * y[i] > y[p] * y[p]) p = i;
    int m = n - p, blk = fs / 100;
    if (m < 4 * blk) return;
    double noise = 0;
    int t0 = p + m * 9 / 10;
    for (int i = t0; i < n; i++) noise += y[i] * y[i];
    noise /= (n - t0);
    int tc = n;
    double pkb = 0;
    for (int b = p; b + blk <= n; b += blk) {
        double e = 0;
        for (int i = b; i < b + blk; i++) e += y[i] * y[i];
        e /= blk;
        if (e > pkb) pkb = e;
        if (b > p + blk && e <= 2 * noise) { tc = b; break; }
    }
    o[8] = (float)(10 * log10((pkb + 1e-30) / (noise + 1e-30)));
    if (o[8] > 200) o[8] = 200;
    double *S = malloc(8 * (tc - p + 1)), acc = 0;
    S[tc - p] = 0;
    for (int i = tc - 1; i >= p; i--) { acc += y[i] * y[i] - noise; S[i - p] = acc > 0 ? acc : 0; }
    double tot = S[0];
    if (tot <= 0) { free(S); return; }
    const double lim[3][2] = { { 0, -10 }, { -5, -25 }, { -5, -35 } };
    const int idx[3] = { 2, 0, 1 };   /* edt, t20, t30 */
    for (int r = 0; r < 3; r++) {
        double sx = 0, sy = 0, sxx = 0, sxy = 0; long cnt = 0; int reached = 0;
        for (int i = 0; i < tc - p; i++) {
            double L = 10 * log10(S[i] / tot + 1e-30);
            if (L < lim[r][1]) { reached = 1; break; }
            if (L <= lim[r][0]) { double t = (double)i / fs; sx += t; sy += L; sxx += t * t; sxy += t * L; cnt++; }
        }
        if (reached && cnt > 2) {
            double slope = (cnt * sxy - sx * sy) / (cnt * sxx - sx * sx);
            if (slope < 0) o[idx[r]] = (float)(-60 / slope);
        }
    }
    double e50 = 0, e80 = 0, eall = 0, ets = 0, e10 = 0, e20_100 = 0, e100_1000 = 0;
    for (int i = p; i < tc; i++) {
        double e = y[i] * y[i], t = (double)(i - p) / fs;
        eall += e; ets += t * e;
        if (t < 0.05) e50 += e;
        if (t < 0.08) e80 += e;
        if (t < 0.01) e10 += e;
        if (t >= 0.02 && t < 0.1) e20_100 += e;
        if (t >= 0.1 && t < 1) e100_1000 += e;
    }
    o[3] = (float)(10 * log10((e50 + 1e-30) / (eall - e50 + 1e-30)));
    o[4] = (float)(10 * log10((e80 + 1e-30) / (eall - e80 + 1e-30)));
    o[5] = (float)(eall > 0 ? ets / eall * 1000 : 0);
    o[6] = (float)(10 * log10((e20_100 + 1e-30) / (e10 + 1e-30)));
    o[7] = (float)(10 * log10((e100_1000 + 1e-30) / (e10 + 1e-30)));
    free(S);
}

typedef struct { float t20, t30, edt, c50, c80, ts, st_early, st_late, maxValue; } signalReverbs;
typedef struct { float *reverb; signalReverbs reverbAll; float br; int len; } reverbTimes;

/* num > 0: the audio holds num sweeps (made by acoustics_Sweep over init_Reverb's length, 10 Hz to
 * 24 kHz) and is deconvolved first; otherwise the audio is the impulse response itself. */
int acoustics_Reverb(float *audio, int len, int num, reverbTimes *info)
{
    LOCK;
    if (!audio || len <= 0) { audio = rev_audio; len = rev_n; }
    if (!audio || len < rev.fs / 10 || !info) { UNLOCK; return -1; }
    int fs = rev.fs, M = pow2ge(num > 0 ? (long)len + rev.len : len), n = len;
    double *Xr = calloc(M, 8), *Xi = calloc(M, 8);
    for (int i = 0; i < len; i++) Xr[i] = audio[i];
    fft(Xr, Xi, M, 0);
    if (num > 0) {
        float *sw = malloc(sizeof(float) * rev.len);
        double *Sr = calloc(M, 8), *Si = calloc(M, 8), pw = 0;
        acoustics_Sweep(sw, rev.len, fs, 10, 24000, 1, 1);
        for (int i = 0; i < rev.len; i++) Sr[i] = sw[i] / FS16;
        fft(Sr, Si, M, 0);
        for (int k = 0; k < M; k++) if (Sr[k] * Sr[k] + Si[k] * Si[k] > pw) pw = Sr[k] * Sr[k] + Si[k] * Si[k];
        for (int k = 0; k < M; k++) {
            double d = Sr[k] * Sr[k] + Si[k] * Si[k] + 1e-4 * pw, r = (Xr[k] * Sr[k] + Xi[k] * Si[k]) / d, im = (Xi[k] * Sr[k] - Xr[k] * Si[k]) / d;
            Xr[k] = r; Xi[k] = im;
        }
        fft(Xr, Xi, M, 1);
        int p = 0;
        for (int i = 1; i < len; i++) if (fabs(Xr[i]) > fabs(Xr[p])) p = i;
        int s = p - fs / 100 > 0 ? p - fs / 100 : 0, e = p + rev.len * 9 / 10 < len ? p + rev.len * 9 / 10 : len;
        n = e - s;
        memmove(Xr, Xr + s, 8 * n);
        memset(Xr + n, 0, 8 * (M - n)); memset(Xi, 0, 8 * M);
        fft(Xr, Xi, M, 0);
        free(sw); free(Sr); free(Si);
    }
    double *y = malloc(8 * n);
    for (int b = 0; b < 8; b++) { band_signal(Xr, Xi, M, fs, rev_fc[b], y, n); decay_params(y, n, fs, rev_out + 9 * b); }
    float all[9];
    band_signal(Xr, Xi, M, fs, 0, y, n); decay_params(y, n, fs, all);
    memcpy(&info->reverbAll, all, sizeof(all));
    info->reverb = rev_out; info->len = 8;
    #define T(b) (rev_out[9 * (b)] > 0 ? rev_out[9 * (b)] : rev_out[9 * (b) + 1])
    info->br = T(2) + T(3) > 0 ? (T(0) + T(1)) / (T(2) + T(3)) : 0;
    #undef T
    free(Xr); free(Xi); free(y);
    UNLOCK;
    return 0;
}

/* Octave band spectrum of a block: band mean squares (125 Hz .. 8 kHz, then 63 Hz). */
static int rev_bands(float *audio, int audioLen, int outLen, int peak, float *out)
{
    if (!audio || audioLen < 64 || outLen < 1) return -1;
    int M = pow2ge(audioLen), fs = rev.fs;
    double *re = calloc(M, 8), *im = calloc(M, 8), sw2 = audioLen, *w = peak ? NULL : make_window(2, audioLen, &sw2);
    for (int i = 0; i < audioLen; i++) re[i] = audio[i] * (w ? w[i] : 1);
    fft(re, im, M, 0);
    double *y = peak ? malloc(8 * audioLen) : NULL;
    for (int b = 0; b < outLen && b < 8; b++) {
        double v = 0;
        if (peak) {
            band_signal(re, im, M, fs, rev_fc[b], y, audioLen);
            for (int i = 0; i < audioLen; i++) if (fabs(y[i]) > v) v = fabs(y[i]);
            out[b] = (float)(20 * log10(v / REF_RMS + 1e-15));
        } else {
            for (int k = 1; k < M / 2; k++) { double g = oct_mask((double)k * fs / M, rev_fc[b]); v += (re[k] * re[k] + im[k] * im[k]) * g * g; }
            out[b] = (float)db10(2 * v / (M * sw2) / (REF_RMS * REF_RMS));
        }
    }
    free(re); free(im); free(y); free(w);
    return 0;
}
/* rta: octave band levels in dB of the block. */
int acoustics_ReverbRTA(float *audio, int audioLen, float *rta, int outLen, int length) { (void)length; return rev_bands(audio, audioLen, outLen, 0, rta); }
/* maxValue: octave band peak levels in dB of the block. */
int acoustics_ReverbMaxValue(float *audio, int len, float *maxValue, int maxLen) { return rev_bands(audio, len, maxLen, 1, maxValue); }

/* ---------- sound insulation (ISO 16283-1 levels, ISO 717-1 single numbers) ---------- */

typedef struct { float Dw_C, Dw_Ctr, Dnw_C, Dnw_Ctr, DnTw_C, DnTw_Ctr, Rw_C, Rw_Ctr; } ISFreSpectrum;
typedef struct { int Lr_count; float *Lr; int Lrb_count; float *Lrb; int Ls_count; float *Ls; float RevRoomV; float wallArea; float *reverb; int point; int inType; } ISIn;
typedef struct {
    float *Lr, *Lrb, *Ls, *D, *DStandard, *Dn, *DnStandard, *Dnt, *DntStandard, *R, *RStandard;
    float Dw, Dnw, DnTw, Rw;
    ISFreSpectrum FS100_3150, FS100_5000, FS50_3150, FS50_5000;
    int Level, len;
} ISResult;

static float si_buf[11][21];
/* Third-octave bands 50..5000 Hz (index 0..20); reference curve for 100..3150 (index 3..18). */
static const float si_ref[16] = { 33, 36, 39, 42, 45, 48, 51, 52, 53, 54, 55, 56, 56, 56, 56, 56 };
static const float si_c[21] = { -40, -36, -33, -29, -26, -23, -21, -19, -17, -15, -13, -12, -11, -10, -9, -9, -9, -9, -9, -10, -10 };
static const float si_ctr[21] = { -25, -23, -21, -20, -20, -18, -16, -15, -14, -13, -12, -11, -9, -8, -9, -10, -11, -13, -15, -16, -18 };

static void energy_avg(const float *x, int rows, int n, float *out)
{
    for (int b = 0; b < n; b++) { double s = 0; for (int r = 0; r < rows; r++) s += pow(10, x[r * n + b] / 10); out[b] = (float)db10(s / rows); }
}

/* Weighted single number of X (bands from index s0) and its reference curve; C/Ctr per range. */
static float si_weighted(const float *X, int s0, int nb, float *std, float *C, float *Ctr)
{
    int sh;
    for (sh = 100; sh > -100; sh--) {
        double u = 0;
        for (int j = 0; j < 16; j++) { double d = si_ref[j] + sh - X[j + 3 - s0]; if (d > 0) u += d; }
        if (u <= 32.0) break;
    }
    for (int b = 0; b < nb; b++) { int fi = b + s0; std[b] = fi >= 3 && fi <= 18 ? si_ref[fi - 3] + sh : 0; }
    float xw = 52 + sh;
    const int lo[4] = { 3, 3, 0, 0 }, hi[4] = { 18, 20, 18, 20 };
    for (int r = 0; r < 4; r++) {
        C[r] = Ctr[r] = 0;
        if (lo[r] < s0 || hi[r] > s0 + nb - 1) continue;
        double sc = 0, st = 0;
        for (int fi = lo[r]; fi <= hi[r]; fi++) {
            double x = X[fi - s0], cs = si_c[fi] - (hi[r] == 20 && fi < 19 ? 1 : 0);
            sc += pow(10, (cs - x) / 10); st += pow(10, (si_ctr[fi] - x) / 10);
        }
        C[r] = (float)(round(-10 * log10(sc)) - xw); Ctr[r] = (float)(round(-10 * log10(st)) - xw);
    }
    return xw;
}

/* Level: number of bands where the receiving level is less than 6 dB above background. */
int acoustics_SoundInsulation(ISIn in, ISResult *out)
{
    int nb = in.point, s0 = nb == 19 || nb == 21 ? 0 : 3;
    if (!out || nb < 16 || nb + s0 > 21 || in.Lr_count < 1 || in.Lrb_count < 1 || in.Ls_count < 1 || !in.Lr || !in.Lrb || !in.Ls || !in.reverb) return -1;
    LOCK;
    float (*b)[21] = si_buf, C[4][4], Ctr[4][4];
    energy_avg(in.Lr, in.Lr_count, nb, b[0]); energy_avg(in.Lrb, in.Lrb_count, nb, b[1]); energy_avg(in.Ls, in.Ls_count, nb, b[2]);
    out->Level = 0;
    for (int i = 0; i < nb; i++) {
        double l2 = b[0][i], bg = b[1][i], T = in.reverb[i] > 0 ? in.reverb[i] : 0.5, V = in.RevRoomV, S = in.wallArea;
        if (l2 - bg < 6) { l2 -= 1.3; out->Level++; }
        else if (l2 - bg < 10) l2 = 10 * log10(pow(10, l2 / 10) - pow(10, bg / 10));
        double D = b[2][i] - l2, A = V > 0 ? 0.16 * V / T : 10;
        b[3][i] = (float)D; b[5][i] = (float)(D - 10 * log10(A / 10));
        b[7][i] = (float)(D + 10 * log10(T / 0.5)); b[9][i] = (float)(S > 0 ? D + 10 * log10(S / A) : D);
    }
    out->Dw = si_weighted(b[3], s0, nb, b[4], C[0], Ctr[0]);
    out->Dnw = si_weighted(b[5], s0, nb, b[6], C[1], Ctr[1]);
    out->DnTw = si_weighted(b[7], s0, nb, b[8], C[2], Ctr[2]);
    out->Rw = si_weighted(b[9], s0, nb, b[10], C[3], Ctr[3]);
    ISFreSpectrum *fs[4] = { &out->FS100_3150, &out->FS100_5000, &out->FS50_3150, &out->FS50_5000 };
    for (int r = 0; r < 4; r++) {
        ISFreSpectrum v = { C[0][r], Ctr[0][r], C[1][r], Ctr[1][r], C[2][r], Ctr[2][r], C[3][r], Ctr[3][r] };
        *fs[r] = v;
    }
    float **p[11] = { &out->Lr, &out->Lrb, &out->Ls, &out->D, &out->DStandard, &out->Dn, &out->DnStandard, &out->Dnt, &out->DntStandard, &out->R, &out->RStandard };
    for (int i = 0; i < 11; i++) *p[i] = b[i];
    out->len = nb;
    UNLOCK;
    return 0;
}

/* Energy average of `channel` level spectra (dB). */
int acoustics_SIAverage(float **input, int channel, int len, float *output)
{
    if (!input || channel < 1 || len < 1 || !output) return -1;
    for (int b = 0; b < len; b++) { double s = 0; for (int r = 0; r < channel; r++) s += pow(10, input[r][b] / 10); output[b] = (float)db10(s / channel); }
    return 0;
}

/* Arithmetic mean of `channel` noise spectra (dB). */
int acoustics_SINoiseAverage(float **input, int channel, int len, float *output)
{
    if (!input || channel < 1 || len < 1 || !output) return -1;
    for (int b = 0; b < len; b++) { double s = 0; for (int r = 0; r < channel; r++) s += input[r][b]; output[b] = (float)(s / channel); }
    return 0;
}

/* ---------- FIR ---------- */

/* Linear-phase FIR of iFIRLength taps whose magnitude follows fAtf: iFIRLength values in dB at
 * k*fs/iFIRLength (the upper half mirrors the lower one); windowed with Hann. */
int acoustics_FIRBuild(float *fAtf, float *fFIR, int iFIRLength)
{
    int L = iFIRLength;
    if (!fAtf || !fFIR || L < 4) return -1;
    double *re = calloc(L, 8), *im = calloc(L, 8);
    for (int k = 0; k < L; k++) re[k] = pow(10, fAtf[k <= L / 2 ? k : L - k] / 20);
    if ((L & (L - 1)) == 0) fft(re, im, L, 1);
    else {
        double *h = malloc(8 * L);
        for (int t = 0; t < L; t++) { h[t] = 0; for (int k = 0; k < L; k++) h[t] += re[k] * cos(2 * PI * (double)k * t / L) / L; }
        memcpy(re, h, 8 * L); free(h);
    }
    double *h = malloc(8 * L);
    for (int t = 0; t < L; t++) h[t] = re[((t - L / 2) % L + L) % L] * (0.5 - 0.5 * cos(2 * PI * (t + 0.5) / L));
    free(re); free(im);
    for (int t = 0; t < L; t++) fFIR[t] = (float)h[t];
    free(h);
    return 0;
}
