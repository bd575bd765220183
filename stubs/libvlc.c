/*
 * Stand-in for the libvlc media engine of its older C API, where every call takes a
 * libvlc_exception_t. Debian serves libvlc only with its newer API, so this library takes
 * its place under the name libvlc, exporting exactly what VideoLan.InteropMethods declares.
 * It renders and decodes nothing. It keeps the state the API reports: per instance the
 * volume, mute, channel and log messages; per player its media, state, time (which runs with
 * the clock while playing) and one audio track while media plays; per event manager the
 * attached callbacks, called with the layout of VideoLan.VlcCallbackArgs. Errors are raised
 * through the exception struct as the API does.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct { int b_raised; int i_code; char *psz_message; } libvlc_exception_t;

/* VideoLan.VlcState */
enum { STATE_NOTHING = 0, STATE_PLAYING = 3, STATE_PAUSED = 4, STATE_STOPPED = 5 };
/* VideoLan.VlcEventType */
enum { EV_STATE_CHANGED = 5, EV_PLAYING = 9, EV_PAUSED = 10, EV_STOPPED = 11,
       EV_TIME_CHANGED = 16, EV_SEEKABLE_CHANGED = 18, EV_PAUSABLE_CHANGED = 19 };

/* VideoLan.VlcCallbackArgs: the object and the payload union start on 8-byte boundaries. */
typedef struct
{
    int type;
    void *p_obj __attribute__((aligned(8)));
    union
    {
        int new_state;
        int64_t new_value; /* new_time, new_seekable, new_pausable */
        struct { void *p_media; int index; } item;
    } u __attribute__((aligned(8)));
} libvlc_event_t;

typedef void (*libvlc_callback_t)(const libvlc_event_t *, void *);

/* VideoLan.libvlc_log_message */
typedef struct
{
    unsigned sizeof_msg;
    int i_severity;
    char psz_type[255];
    char psz_name[255];
    char psz_header[255];
    char psz_message[255];
} libvlc_log_message_t;

#define MAX_CALLBACKS 32
#define MAX_MESSAGES 64

typedef struct
{
    void *p_obj;
    int count;
    struct { int type; libvlc_callback_t f; void *data; } cb[MAX_CALLBACKS];
} event_manager;

typedef struct
{
    int volume, mute, channel;
    int count;
    libvlc_log_message_t messages[MAX_MESSAGES];
} instance;

typedef struct { instance *p_instance; } vlc_log;
typedef struct { instance *p_instance; int next; } log_iterator;
typedef struct { instance *p_instance; char *psz_mrl; } media;

typedef struct
{
    instance *p_instance;
    char *psz_mrl;
    int state;
    int64_t time;    /* ms played when the clock last started or stopped */
    int64_t started; /* clock when playing began, in ms */
    int track;
    event_manager em;
} player;

/* ---- exceptions ---- */

void libvlc_exception_init(libvlc_exception_t *p_e)
{
    memset(p_e, 0, sizeof(*p_e));
}

int libvlc_exception_raised(const libvlc_exception_t *p_e)
{
    return p_e->b_raised;
}

void libvlc_exception_clear(libvlc_exception_t *p_e)
{
    free(p_e->psz_message);
    libvlc_exception_init(p_e);
}

static void raise_ex(libvlc_exception_t *p_e, const char *psz_message)
{
    free(p_e->psz_message);
    p_e->b_raised = 1;
    p_e->i_code = 0;
    p_e->psz_message = strdup(psz_message);
}

/* Raises and answers 1 when the handle is null. */
static int bad_handle(const void *h, libvlc_exception_t *p_e)
{
    if (h == NULL)
        raise_ex(p_e, "Invalid handle");
    return h == NULL;
}

/* ---- log ---- */

static void log_msg(instance *p, const char *psz_type, const char *fmt, ...)
{
    libvlc_log_message_t *m;
    va_list args;
    if (p->count == MAX_MESSAGES)
    {
        /* Full: the oldest message makes room. */
        memmove(p->messages, p->messages + 1, sizeof(p->messages[0]) * (MAX_MESSAGES - 1));
        p->count--;
    }
    m = &p->messages[p->count++];
    memset(m, 0, sizeof(*m));
    m->sizeof_msg = sizeof(*m);
    snprintf(m->psz_type, sizeof(m->psz_type), "%s", psz_type);
    snprintf(m->psz_name, sizeof(m->psz_name), "main");
    snprintf(m->psz_header, sizeof(m->psz_header), "%s main", psz_type);
    va_start(args, fmt);
    vsnprintf(m->psz_message, sizeof(m->psz_message), fmt, args);
    va_end(args);
}

void *libvlc_log_open(instance *p, libvlc_exception_t *p_e)
{
    vlc_log *l;
    if (bad_handle(p, p_e))
        return NULL;
    l = calloc(1, sizeof(*l));
    l->p_instance = p;
    return l;
}

void libvlc_log_close(vlc_log *l, libvlc_exception_t *p_e)
{
    if (!bad_handle(l, p_e))
        free(l);
}

unsigned libvlc_log_count(const vlc_log *l, libvlc_exception_t *p_e)
{
    return bad_handle(l, p_e) ? 0 : (unsigned)l->p_instance->count;
}

void libvlc_log_clear(vlc_log *l, libvlc_exception_t *p_e)
{
    if (!bad_handle(l, p_e))
        l->p_instance->count = 0;
}

void *libvlc_log_get_iterator(const vlc_log *l, libvlc_exception_t *p_e)
{
    log_iterator *it;
    if (bad_handle(l, p_e))
        return NULL;
    it = calloc(1, sizeof(*it));
    it->p_instance = l->p_instance;
    return it;
}

void libvlc_log_iterator_free(log_iterator *it, libvlc_exception_t *p_e)
{
    if (!bad_handle(it, p_e))
        free(it);
}

int libvlc_log_iterator_has_next(const log_iterator *it, libvlc_exception_t *p_e)
{
    return bad_handle(it, p_e) ? 0 : it->next < it->p_instance->count;
}

libvlc_log_message_t *libvlc_log_iterator_next(log_iterator *it, libvlc_log_message_t *p_buffer,
                                               libvlc_exception_t *p_e)
{
    if (bad_handle(it, p_e) || bad_handle(p_buffer, p_e))
        return NULL;
    if (it->next >= it->p_instance->count)
    {
        raise_ex(p_e, "No more messages");
        return NULL;
    }
    *p_buffer = it->p_instance->messages[it->next++];
    return p_buffer;
}

/* ---- instance and media ---- */

instance *libvlc_new(int argc, const char *const *argv, libvlc_exception_t *p_e)
{
    instance *p = calloc(1, sizeof(*p));
    (void)argv;
    p->volume = 100;
    p->channel = 1;
    log_msg(p, "main", "engine stand-in started with %d options", argc);
    return p;
}

void libvlc_release(instance *p)
{
    free(p);
}

media *libvlc_media_new(instance *p, const char *psz_mrl, libvlc_exception_t *p_e)
{
    media *m;
    if (bad_handle(p, p_e) || bad_handle(psz_mrl, p_e))
        return NULL;
    m = calloc(1, sizeof(*m));
    m->p_instance = p;
    m->psz_mrl = strdup(psz_mrl);
    return m;
}

void libvlc_media_release(media *m)
{
    if (m != NULL)
        free(m->psz_mrl);
    free(m);
}

/* ---- events ---- */

static void emit(event_manager *em, int type, int64_t value)
{
    libvlc_event_t ev;
    int i;
    memset(&ev, 0, sizeof(ev));
    ev.type = type;
    ev.p_obj = em->p_obj;
    if (type == EV_STATE_CHANGED)
        ev.u.new_state = (int)value;
    else
        ev.u.new_value = value;
    for (i = 0; i < em->count; i++)
        if (em->cb[i].type == type)
            em->cb[i].f(&ev, em->cb[i].data);
}

void libvlc_event_attach(event_manager *em, int type, libvlc_callback_t f, void *data,
                         libvlc_exception_t *p_e)
{
    if (bad_handle(em, p_e) || bad_handle(f, p_e))
        return;
    if (em->count == MAX_CALLBACKS)
    {
        raise_ex(p_e, "Too many callbacks attached");
        return;
    }
    em->cb[em->count].type = type;
    em->cb[em->count].f = f;
    em->cb[em->count].data = data;
    em->count++;
}

void libvlc_event_detach(event_manager *em, int type, libvlc_callback_t f, void *data,
                         libvlc_exception_t *p_e)
{
    int i;
    if (bad_handle(em, p_e))
        return;
    for (i = 0; i < em->count; i++)
    {
        if (em->cb[i].type == type && em->cb[i].f == f && em->cb[i].data == data)
        {
            memmove(&em->cb[i], &em->cb[i + 1], sizeof(em->cb[0]) * (em->count - i - 1));
            em->count--;
            return;
        }
    }
}

/* ---- media player ---- */

static int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static int64_t played(const player *mp)
{
    return mp->state == STATE_PLAYING ? mp->time + now_ms() - mp->started : mp->time;
}

static int has_input(const player *mp)
{
    return mp->state == STATE_PLAYING || mp->state == STATE_PAUSED;
}

static void set_state(player *mp, int state, int event)
{
    static const char *names[] = { "nothing", "opening", "buffering", "playing", "paused", "stopped" };
    mp->state = state;
    log_msg(mp->p_instance, "input", "%s %s", names[state], mp->psz_mrl ? mp->psz_mrl : "");
    emit(&mp->em, EV_STATE_CHANGED, state);
    emit(&mp->em, event, 0);
}

player *libvlc_media_player_new(instance *p, libvlc_exception_t *p_e)
{
    player *mp;
    if (bad_handle(p, p_e))
        return NULL;
    mp = calloc(1, sizeof(*mp));
    mp->p_instance = p;
    mp->track = -1;
    mp->em.p_obj = mp;
    return mp;
}

void libvlc_media_player_release(player *mp)
{
    if (mp != NULL)
        free(mp->psz_mrl);
    free(mp);
}

void libvlc_media_player_set_media(player *mp, const media *m, libvlc_exception_t *p_e)
{
    if (bad_handle(mp, p_e) || bad_handle(m, p_e))
        return;
    free(mp->psz_mrl);
    mp->psz_mrl = strdup(m->psz_mrl);
    mp->time = 0;
    log_msg(mp->p_instance, "input", "media set to %s", mp->psz_mrl);
}

void libvlc_media_player_set_hwnd(player *mp, void *drawable, libvlc_exception_t *p_e)
{
    if (!bad_handle(mp, p_e))
        log_msg(mp->p_instance, "vout", "drawable set to %p", drawable);
}

void libvlc_media_player_play(player *mp, libvlc_exception_t *p_e)
{
    int resume;
    if (bad_handle(mp, p_e) || mp->state == STATE_PLAYING)
        return;
    if (mp->psz_mrl == NULL)
    {
        raise_ex(p_e, "No media to play");
        return;
    }
    resume = mp->state == STATE_PAUSED;
    if (!resume)
    {
        mp->time = 0;
        mp->track = 0;
    }
    mp->started = now_ms();
    set_state(mp, STATE_PLAYING, EV_PLAYING);
    if (!resume)
    {
        emit(&mp->em, EV_SEEKABLE_CHANGED, 1);
        emit(&mp->em, EV_PAUSABLE_CHANGED, 1);
    }
}

/* Pauses while playing and resumes while paused. */
void libvlc_media_player_pause(player *mp, libvlc_exception_t *p_e)
{
    if (bad_handle(mp, p_e))
        return;
    if (mp->state == STATE_PLAYING)
    {
        mp->time = played(mp);
        set_state(mp, STATE_PAUSED, EV_PAUSED);
    }
    else if (mp->state == STATE_PAUSED)
    {
        libvlc_media_player_play(mp, p_e);
    }
}

void libvlc_media_player_stop(player *mp, libvlc_exception_t *p_e)
{
    if (bad_handle(mp, p_e) || !has_input(mp))
        return;
    mp->time = 0;
    mp->track = -1;
    set_state(mp, STATE_STOPPED, EV_STOPPED);
}

int libvlc_media_player_get_state(const player *mp, libvlc_exception_t *p_e)
{
    return bad_handle(mp, p_e) ? STATE_NOTHING : mp->state;
}

int64_t libvlc_media_player_get_time(const player *mp, libvlc_exception_t *p_e)
{
    return bad_handle(mp, p_e) ? -1 : played(mp);
}

void libvlc_media_player_set_time(player *mp, int64_t time, libvlc_exception_t *p_e)
{
    if (bad_handle(mp, p_e))
        return;
    if (!has_input(mp))
    {
        raise_ex(p_e, "No active input");
        return;
    }
    mp->time = time;
    mp->started = now_ms();
    log_msg(mp->p_instance, "input", "time set to %lld ms", (long long)time);
    emit(&mp->em, EV_TIME_CHANGED, time);
}

event_manager *libvlc_media_player_event_manager(player *mp, libvlc_exception_t *p_e)
{
    return bad_handle(mp, p_e) ? NULL : &mp->em;
}

/* ---- audio ---- */

int libvlc_audio_get_channel(const instance *p, libvlc_exception_t *p_e)
{
    return bad_handle(p, p_e) ? 0 : p->channel;
}

void libvlc_audio_set_channel(instance *p, int channel, libvlc_exception_t *p_e)
{
    if (!bad_handle(p, p_e))
        p->channel = channel;
}

int libvlc_audio_get_mute(const instance *p, libvlc_exception_t *p_e)
{
    return bad_handle(p, p_e) ? 0 : p->mute;
}

void libvlc_audio_set_mute(instance *p, int status, libvlc_exception_t *p_e)
{
    if (!bad_handle(p, p_e))
        p->mute = status != 0;
}

void libvlc_audio_toggle_mute(instance *p, libvlc_exception_t *p_e)
{
    if (!bad_handle(p, p_e))
        p->mute = !p->mute;
}

int libvlc_audio_get_volume(const instance *p, libvlc_exception_t *p_e)
{
    return bad_handle(p, p_e) ? 0 : p->volume;
}

void libvlc_audio_set_volume(instance *p, int volume, libvlc_exception_t *p_e)
{
    if (bad_handle(p, p_e))
        return;
    if (volume < 0 || volume > 200)
    {
        raise_ex(p_e, "Volume out of range");
        return;
    }
    p->volume = volume;
}

int libvlc_audio_get_track(const player *mp, libvlc_exception_t *p_e)
{
    return bad_handle(mp, p_e) ? -1 : mp->track;
}

int libvlc_audio_get_track_count(const player *mp, libvlc_exception_t *p_e)
{
    return bad_handle(mp, p_e) ? 0 : has_input(mp);
}

void libvlc_audio_set_track(player *mp, int track, libvlc_exception_t *p_e)
{
    if (bad_handle(mp, p_e))
        return;
    if (track < 0 || track >= has_input(mp))
    {
        raise_ex(p_e, "Audio track out of range");
        return;
    }
    mp->track = track;
}
