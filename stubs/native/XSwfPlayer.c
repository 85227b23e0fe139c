/*
 * Stand-in for the vendor's native SWF player/encoder library (XSwfPlayer.dll), which is not
 * available here. It renders and encodes nothing: it checks and keeps the conversion options,
 * prints them on stderr, and keeps the player state (playing, paused, converting, the frame
 * reached at the conversion's frame rate and the milliseconds converted).
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

typedef struct {
    void *hwndParent;
    int is_unregistered;
    int logo_deal;
    int logo_alpha;
    int crop_width;
    int crop_height;
    char swf_file[260];
} FLASHPLAYERPARAMS;

typedef struct {
    int cbSize;
    int device;
    char format[32];
    char outfile[260];
    int video_disable;
    char vcodec[32];
    int width, height;
    int aspect_width, aspect_height;
    int frame_den, frame_num;
    int video_bitrate;
    int audio_disable;
    char acodec[32];
    int audio_sample_rate, audio_channels, audio_sample_bits, audio_bitrate;
} SwfConvertOpts;

typedef struct { int lFrameNum; } FlashStatus;

static int loaded, playing, converting;
static double fps = 1, frames_before, convert_ms_before;
static struct timespec since;

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000.0 + t.tv_nsec / 1e6;
}

static double since_ms(void)
{
    return playing ? now_ms() - (since.tv_sec * 1000.0 + since.tv_nsec / 1e6) : 0;
}

/* Folds the time played so far into the counters. */
static void settle(void)
{
    double ms = since_ms();
    frames_before += ms * fps / 1000.0;
    if (converting)
        convert_ms_before += ms;
    clock_gettime(CLOCK_MONOTONIC, &since);
}

/* A copy of a Windows path with '\\' read as '/'. */
static const char *unix_path(const char *path, char *buf, size_t size)
{
    size_t i;
    for (i = 0; i + 1 < size && path[i]; i++)
        buf[i] = path[i] == '\\' ? '/' : path[i];
    buf[i] = 0;
    return buf;
}

int SwfConvert(FLASHPLAYERPARAMS *params, SwfConvertOpts *o, void *hwnd)
{
    (void)hwnd;
    if (o == NULL || o->cbSize != (int)sizeof(SwfConvertOpts) || params == NULL) {
        fprintf(stderr, "XSwfPlayer: SwfConvert: bad options size\n");
        return 1;
    }
    char swf[260], out[260];
    fprintf(stderr, "XSwfPlayer: SwfConvert swf=%s unregistered=%d logo_deal=%d logo_alpha=%d\n",
            unix_path(params->swf_file, swf, sizeof swf), params->is_unregistered, params->logo_deal, params->logo_alpha);
    fprintf(stderr, "XSwfPlayer: format=%s device=%d outfile=%s\n", o->format, o->device,
            unix_path(o->outfile, out, sizeof out));
    fprintf(stderr, "XSwfPlayer: video_disable=%d vcodec=%s size=%dx%d aspect=%d:%d rate=%d/%d video_bitrate=%d\n",
            o->video_disable, o->vcodec, o->width, o->height, o->aspect_width, o->aspect_height,
            o->frame_den, o->frame_num, o->video_bitrate);
    fprintf(stderr, "XSwfPlayer: audio_disable=%d acodec=%s sample_rate=%d channels=%d bits=%d audio_bitrate=%d\n",
            o->audio_disable, o->acodec, o->audio_sample_rate, o->audio_channels, o->audio_sample_bits,
            o->audio_bitrate);
    if (!o->format[0] || !o->outfile[0] || !params->swf_file[0]) {
        fprintf(stderr, "XSwfPlayer: SwfConvert: no format, output or SWF file\n");
        return 2;
    }
    if (!o->video_disable && (!o->vcodec[0] || o->width <= 0 || o->height <= 0 || o->frame_den <= 0 || o->frame_num <= 0)) {
        fprintf(stderr, "XSwfPlayer: SwfConvert: video options unusable\n");
        return 3;
    }
    if (!o->audio_disable && (!o->acodec[0] || o->audio_sample_rate <= 0 || o->audio_channels <= 0)) {
        fprintf(stderr, "XSwfPlayer: SwfConvert: audio options unusable\n");
        return 4;
    }
    loaded = 1;
    converting = 0;
    frames_before = convert_ms_before = 0;
    fps = o->video_disable ? 12.0 : (double)o->frame_den / o->frame_num;
    playing = 1;
    clock_gettime(CLOCK_MONOTONIC, &since);
    return 0;
}

int flashplayer_pause(void)
{
    settle();
    playing = 0;
    fprintf(stderr, "XSwfPlayer: pause at frame %d\n", (int)frames_before);
    return 0;
}

int flashplayer_resume(void)
{
    if (!loaded)
        return 1;
    settle();
    playing = 1;
    fprintf(stderr, "XSwfPlayer: resume\n");
    return 0;
}

int flashplayer_start_convert(void)
{
    if (!loaded)
        return 1;
    settle();
    converting = 1;
    fprintf(stderr, "XSwfPlayer: start convert\n");
    return 0;
}

int flashplayer_goto_frame(int frame)
{
    settle();
    frames_before = frame;
    fprintf(stderr, "XSwfPlayer: goto frame %d\n", frame);
    return 0;
}

int flashplayer_set_fullview(int fullview)
{
    fprintf(stderr, "XSwfPlayer: fullview %d\n", fullview);
    return 0;
}

int flashplayer_resize(void)
{
    return 0;
}

/* Fills the caller's status block; sets the pointer to NULL when no movie is loaded. */
int flashplayer_get_status(FlashStatus **status)
{
    if (!loaded) {
        *status = NULL;
        return 1;
    }
    if (*status)
        (*status)->lFrameNum = (int)(frames_before + since_ms() * fps / 1000.0);
    return 0;
}

int flashplayer_get_convert_time(void)
{
    return converting ? (int)(convert_ms_before + since_ms()) : 0;
}

int flashplayer_release(void)
{
    if (loaded)
        fprintf(stderr, "XSwfPlayer: release (converted %d ms)\n", flashplayer_get_convert_time());
    loaded = playing = converting = 0;
    frames_before = convert_ms_before = 0;
    return 0;
}
