/*
 * Stand-in for coredll.dll, the Windows CE system library, which is not on this host. Mono loads
 * it as libcoredll.so. It holds only the functions the program calls: the free space of a folder
 * and the machine's name are real; the volume is kept; backlight, idle timer, window and LED
 * calls belong to the device, so they are kept and written as one line to standard error.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>
#include <sys/utsname.h>

#define SPI_GETOEMINFO 0x0102

/* what the device calls were last given */
static uint32_t volume = 0xFFFFFFFF;
static int backlight_state = -1;
static int window_command = -1;
static int led_state[8];
static long idle_timer_resets;

int SystemParametersInfo(uint32_t action, uint32_t size, char *buffer, uint32_t winini)
{
	struct utsname machine;
	if (action != SPI_GETOEMINFO || buffer == NULL || size == 0 || uname(&machine) != 0)
		return 0;
	snprintf(buffer, size, "%s", machine.nodename);
	return 1;
}

int GetDiskFreeSpaceEx(const char *directory, int64_t *free_available, int64_t *total, int64_t *total_free)
{
	char path[4096];
	struct statvfs disk;
	size_t i;
	snprintf(path, sizeof path, "%s", directory);
	for (i = 0; path[i]; i++)
		if (path[i] == '\\')
			path[i] = '/';
	if (statvfs(path, &disk) != 0)
		return 0;
	*free_available = (int64_t)disk.f_bavail * disk.f_frsize;
	*total = (int64_t)disk.f_blocks * disk.f_frsize;
	*total_free = (int64_t)disk.f_bfree * disk.f_frsize;
	return 1;
}

int waveOutGetVolume(void *device, uint32_t *value)
{
	*value = volume;
	return 0;
}

int waveOutSetVolume(void *device, uint32_t value)
{
	volume = value;
	fprintf(stderr, "volume %08X\n", value);
	return 0;
}

int SetDevicePower(const char *device, int flags, int state)
{
	backlight_state = state;
	if (state < 0)
		fprintf(stderr, "%s unspecified\n", device);
	else
		fprintf(stderr, "%s D%d\n", device, state);
	return 0;
}

void SystemIdleTimerReset(void)
{
	idle_timer_resets++;
	fprintf(stderr, "idle timer reset\n");
}

int ShowWindow(void *window, int command)
{
	window_command = command;
	fprintf(stderr, "ShowWindow %d\n", command);
	return 1;
}

/* NLED_SETTINGS_INFO of the notification LED API */
struct nled_settings_info {
	int32_t led_num;
	int32_t off_on_blink;
	int32_t total_cycle_time;
	int32_t on_time;
	int32_t off_time;
	int32_t meta_cycle_on;
	int32_t meta_cycle_off;
};

int NLedSetDevice(int id, struct nled_settings_info *settings)
{
	static const char *states[] = { "off", "on", "blink" };
	if (settings->led_num < 0 || settings->led_num >= 8 || settings->off_on_blink < 0 || settings->off_on_blink > 2)
		return 0;
	led_state[settings->led_num] = settings->off_on_blink;
	fprintf(stderr, "LED %d %s\n", settings->led_num, states[settings->off_on_blink]);
	return 1;
}
