/*
 * Stand-in for gpsapi.dll, the Windows Mobile GPS Intermediate Driver, which is not on this
 * host. Mono loads it as libgpsapi.so. It hands on to gpsd through libgps: the gpsd named by the
 * settings GPSD_HOST and GPSD_PORT (default localhost 2947). GPS_POSITION is filled from gpsd's
 * latest fix and sky report, GPS_DEVICE from gpsd's state.
 */
#include <gps.h>
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_DEVICE_NOT_CONNECTED 1167

#define GPS_MAX_SATELLITES 12
#define GPS_MAX_PREFIX_NAME 16
#define GPS_MAX_FRIENDLY_NAME 64

#define GPS_VALID_UTC_TIME 0x00000001
#define GPS_VALID_LATITUDE 0x00000002
#define GPS_VALID_LONGITUDE 0x00000004
#define GPS_VALID_SPEED 0x00000008
#define GPS_VALID_HEADING 0x00000010
#define GPS_VALID_ALTITUDE_WRT_SEA_LEVEL 0x00000040
#define GPS_VALID_SATELLITE_COUNT 0x00000800
#define GPS_VALID_SATELLITES_USED_PRNS 0x00001000
#define GPS_VALID_SATELLITES_IN_VIEW 0x00002000
#define GPS_VALID_SATELLITES_IN_VIEW_PRNS 0x00004000
#define GPS_VALID_SATELLITES_IN_VIEW_ELEVATION 0x00008000
#define GPS_VALID_SATELLITES_IN_VIEW_AZIMUTH 0x00010000
#define GPS_VALID_SATELLITES_IN_VIEW_SIGNAL_TO_NOISE_RATIO 0x00020000

#define SERVICE_STATE_OFF 0
#define SERVICE_STATE_ON 1

#define KNOTS_PER_METRE_PER_SECOND 1.943844

typedef struct {
	uint32_t dwVersion, dwSize, dwValidFields, dwFlags;
	uint16_t stUTCTime[8]; /* SYSTEMTIME */
	double dblLatitude, dblLongitude;
	float flSpeed, flHeading;
	double dblMagneticVariation;
	float flAltitudeWRTSeaLevel, flAltitudeWRTEllipsoid;
	int32_t FixQuality, FixType, SelectionType;
	float flPositionDilutionOfPrecision, flHorizontalDilutionOfPrecision, flVerticalDilutionOfPrecision;
	uint32_t dwSatelliteCount;
	uint32_t rgdwSatellitesUsedPRNs[GPS_MAX_SATELLITES];
	uint32_t dwSatellitesInView;
	uint32_t rgdwSatellitesInViewPRNs[GPS_MAX_SATELLITES];
	uint32_t rgdwSatellitesInViewElevation[GPS_MAX_SATELLITES];
	uint32_t rgdwSatellitesInViewAzimuth[GPS_MAX_SATELLITES];
	uint32_t rgdwSatellitesInViewSignalToNoiseRatio[GPS_MAX_SATELLITES];
} GPS_POSITION;

typedef struct {
	uint32_t dwVersion, dwSize, dwServiceState, dwDeviceState;
	uint32_t ftLastDataReceived[2]; /* FILETIME */
	uint16_t szGPSDriverPrefix[GPS_MAX_PREFIX_NAME];
	uint16_t szGPSMultiplexPrefix[GPS_MAX_PREFIX_NAME];
	uint16_t szGPSFriendlyName[GPS_MAX_FRIENDLY_NAME];
} GPS_DEVICE;

struct gps_device {
	struct gps_data_t data;
	int connected;
	int sky_seen;
};

/* GPSGetDeviceState takes no handle: it reports the device opened last */
static struct gps_device *current;

static const char *setting(const char *name, const char *fallback)
{
	const char *value = getenv(name);
	return value && *value ? value : fallback;
}

/* clears a GPS_POSITION or GPS_DEVICE but for the dwVersion and dwSize the caller set */
static void clear_keeping_header(void *structure, size_t size)
{
	uint32_t header[2];
	memcpy(header, structure, sizeof header);
	memset(structure, 0, size);
	memcpy(structure, header, sizeof header);
}

/* reads what gpsd has sent since the last call */
static void read_pending(struct gps_device *device)
{
	while (device->connected && gps_waiting(&device->data, 0)) {
		if (gps_read(&device->data, NULL, 0) < 0)
			device->connected = 0;
		else if (device->data.set & SATELLITE_SET)
			device->sky_seen = 1;
	}
}

void *GPSOpenDevice(void *new_location_data, void *device_state_change, const uint16_t *device_name, uint32_t flags)
{
	struct gps_device *device = calloc(1, sizeof *device);
	if (device == NULL)
		return NULL;
	if (gps_open(setting("GPSD_HOST", "localhost"), setting("GPSD_PORT", "2947"), &device->data) != 0) {
		free(device);
		return NULL;
	}
	gps_stream(&device->data, WATCH_ENABLE | WATCH_JSON, NULL);
	device->connected = 1;
	current = device;
	return device;
}

uint32_t GPSCloseDevice(void *handle)
{
	struct gps_device *device = handle;
	if (device == NULL)
		return ERROR_INVALID_PARAMETER;
	gps_stream(&device->data, WATCH_DISABLE, NULL);
	gps_close(&device->data);
	if (current == device)
		current = NULL;
	free(device);
	return ERROR_SUCCESS;
}

uint32_t GPSGetPosition(void *handle, GPS_POSITION *position, uint32_t maximum_age, uint32_t flags)
{
	struct gps_device *device = handle;
	struct gps_fix_t *fix;
	int i;
	if (device == NULL || position == NULL)
		return ERROR_INVALID_PARAMETER;
	read_pending(device);
	if (!device->connected)
		return ERROR_DEVICE_NOT_CONNECTED;
	clear_keeping_header(position, sizeof *position);
	fix = &device->data.fix;
	if (fix->time.tv_sec > 0) {
		struct tm utc;
		time_t seconds = fix->time.tv_sec;
		gmtime_r(&seconds, &utc);
		position->stUTCTime[0] = utc.tm_year + 1900;
		position->stUTCTime[1] = utc.tm_mon + 1;
		position->stUTCTime[2] = utc.tm_wday;
		position->stUTCTime[3] = utc.tm_mday;
		position->stUTCTime[4] = utc.tm_hour;
		position->stUTCTime[5] = utc.tm_min;
		position->stUTCTime[6] = utc.tm_sec;
		position->stUTCTime[7] = fix->time.tv_nsec / 1000000;
		position->dwValidFields |= GPS_VALID_UTC_TIME;
	}
	if (fix->mode >= MODE_2D && isfinite(fix->latitude) && isfinite(fix->longitude)) {
		position->dblLatitude = fix->latitude;
		position->dblLongitude = fix->longitude;
		position->dwValidFields |= GPS_VALID_LATITUDE | GPS_VALID_LONGITUDE;
		if (isfinite(fix->track)) {
			position->flHeading = fix->track;
			position->dwValidFields |= GPS_VALID_HEADING;
		}
		if (isfinite(fix->speed)) {
			position->flSpeed = fix->speed * KNOTS_PER_METRE_PER_SECOND;
			position->dwValidFields |= GPS_VALID_SPEED;
		}
		if (fix->mode >= MODE_3D && isfinite(fix->altMSL)) {
			position->flAltitudeWRTSeaLevel = fix->altMSL;
			position->dwValidFields |= GPS_VALID_ALTITUDE_WRT_SEA_LEVEL;
		}
	}
	if (device->sky_seen) {
		for (i = 0; i < device->data.satellites_visible && i < MAXCHANNELS; i++) {
			struct satellite_t *satellite = &device->data.skyview[i];
			if (satellite->used && position->dwSatelliteCount < GPS_MAX_SATELLITES)
				position->rgdwSatellitesUsedPRNs[position->dwSatelliteCount++] = satellite->PRN;
			if (position->dwSatellitesInView < GPS_MAX_SATELLITES) {
				int n = position->dwSatellitesInView++;
				position->rgdwSatellitesInViewPRNs[n] = satellite->PRN;
				position->rgdwSatellitesInViewElevation[n] = isfinite(satellite->elevation) ? satellite->elevation : 0;
				position->rgdwSatellitesInViewAzimuth[n] = isfinite(satellite->azimuth) ? satellite->azimuth : 0;
				position->rgdwSatellitesInViewSignalToNoiseRatio[n] = isfinite(satellite->ss) ? satellite->ss : 0;
			}
		}
		position->dwValidFields |= GPS_VALID_SATELLITE_COUNT | GPS_VALID_SATELLITES_USED_PRNS
			| GPS_VALID_SATELLITES_IN_VIEW | GPS_VALID_SATELLITES_IN_VIEW_PRNS | GPS_VALID_SATELLITES_IN_VIEW_ELEVATION
			| GPS_VALID_SATELLITES_IN_VIEW_AZIMUTH | GPS_VALID_SATELLITES_IN_VIEW_SIGNAL_TO_NOISE_RATIO;
	}
	return ERROR_SUCCESS;
}

uint32_t GPSGetDeviceState(GPS_DEVICE *state)
{
	const char *path = "";
	int i;
	if (state == NULL)
		return ERROR_INVALID_PARAMETER;
	clear_keeping_header(state, sizeof *state);
	state->dwServiceState = state->dwDeviceState = SERVICE_STATE_OFF;
	if (current != NULL) {
		read_pending(current);
		if (current->connected) {
			state->dwServiceState = SERVICE_STATE_ON;
			if (current->data.devices.ndevices > 0) {
				state->dwDeviceState = SERVICE_STATE_ON;
				path = current->data.devices.list[0].path;
			}
		}
	}
	for (i = 0; path[i] && i < GPS_MAX_FRIENDLY_NAME - 1; i++)
		state->szGPSFriendlyName[i] = (unsigned char)path[i];
	return ERROR_SUCCESS;
}
