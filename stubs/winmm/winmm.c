/* Stand-in for Windows' winmm.dll, built as libwinmm.so beside the program: Mono has no winmm.
   waveOutSetVolume keeps the volume it is given and waveOutGetVolume returns it. */
#include <stdint.h>

static uint32_t volume = 0xFFFFFFFF;

int waveOutGetVolume(void *hwo, uint32_t *dwVolume)
{
    *dwVolume = volume;
    return 0;
}

int waveOutSetVolume(void *hwo, uint32_t dwVolume)
{
    volume = dwVolume;
    return 0;
}
