/*
 * 替身：Linux 上没有 Windows 的 kernel32，测试用它代替。
 * 只有 HighResolutionTimer 导入的两个调用，用系统的单调时钟计算，计数单位为纳秒。
 * 测试项目在非 Windows 上用 gcc 把它编译为 libkernel32.dll.so。
 */
#include <stdint.h>
#include <time.h>

int QueryPerformanceFrequency(int64_t *value)
{
    *value = 1000000000;
    return 1;
}

int QueryPerformanceCounter(int64_t *value)
{
    struct timespec now;
    if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
        return 0;
    *value = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}
