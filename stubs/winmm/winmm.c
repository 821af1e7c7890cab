/* Windows の winmm.dll の代わり(スタブ)。FormMain.Wait() が呼ぶ timeGetTime だけを持つ。 */
#include <time.h>

/* ミリ秒単位の時刻(単調増加する時計から) */
unsigned int timeGetTime(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (unsigned int)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}
