/*
 * Keeps the device's location from two sources, a server location lookup and Unity's on-device
 * location service, in one shared GpsLocationData record, and turns it into packet location info.
 * GetGPSInfo picks the source: on mobile without the API flag it runs the GPSApi coroutine,
 * otherwise GPSLocationApiAsync, which retries once and then hands the response to
 * OnGPSLocationApi. Each path writes its own half of CurrentLocation2 and then invokes the
 * caller's callback with its gc_key. GetOrcGetCurrentLocation later chooses which half to report,
 * based on offline mode, platform and whether the device location succeeded. Awake starts a device
 * location read, with no loading popup, on platforms that are neither offline nor Windows.
 */
using System.Collections;
using UnityEngine;
using Cysharp.Threading.Tasks;


namespace RALVEREL
{
	// 서버 gps(Gpsip API)API로 gps 정보 얻어옴.
	// 만약 서버 gps(Gpsip API) API 호출해서 얻어온 정보가 유효하지 않으면 재시도를 1회 해본다.
	// 모바일에서는 유니티 GPS 를 init_wait_secs만큼 기다리면서 초기화 진행.
	// 만약 타임아웃까지 안끝나면 gps_start_timeout.
	public class GPSManager : FSMonoSingleton<GPSManager>
	{
		/// <summary>
		/// Called with the gc_key passed in, once after each outcome of a location request, whether
		/// it succeeded or failed.
		/// </summary>
		public delegate void LocationCallback(long gc_key);

        // API 상태와 GPS 상태를 모두 관리하여 대응함
		public enum LocationStatus
        {
			none				= 0,
			api_failed			= 1, //서버에서 위치정보 받기 실패함.
			api_success			= 2, // 서버에서 위치정보 받기 성공함.
			gps_denied			= 3, // GPS 가 꺼져 있음.
			gps_start_timeout		= 4, // GPS 꺼져있어서 타임아웃.
			gps_get_failed		= 5, // gps 로부터 locatioin 얻기 실패.
			gps_success			= 6, // gps 로부터 location 얻기 성공.
		}

		//Gpsip API와 Gps plugin 이 가진 위치정보까지 병합하여 저장한 클래스
		public class GpsLocationData
        {
			// 서버에서 위치정보 받은것
			public LocationStatus ApiStatus { get; private set; }
			public double ApiLatitude { get; private set; }
			public double ApiLongitude { get; private set; }

			// gps 로부터 location 받은것.
			public LocationStatus GpsStatus { get; private set; }
			public double GpsLatitude { get; private set; }
			public double GpsLongitude { get; private set; }

			/// <summary>
			/// 1000.0 lies outside every valid latitude and longitude, so a coordinate that was
			/// never set cannot pass for a real position.
			/// </summary>
			public GpsLocationData()
			{
				ApiLatitude = 1000.0;
				ApiLongitude = 1000.0;
				ApiStatus = LocationStatus.none;
				GpsLatitude = 1000.0;
				GpsLongitude = 1000.0;
				GpsStatus = LocationStatus.none;
			}
			
			// 로컬에 GpsLocationData 을 저장해 놓기(clone)
			public void ApplyApiResponse(PacketIds.LoginResponse src)
			{
				// Copies both halves from the login response, casting the raw status numbers
				// straight to LocationStatus.
				ApiStatus = (LocationStatus)src.api_status;
				ApiLatitude = src.api_latitude;
				ApiLongitude = src.api_longitudie;
				GpsStatus = (LocationStatus)src.gps_status;
				GpsLatitude = src.gps_latitude;
				GpsLongitude = src.gps_longitude;
			}

			// 로컬에 GpsLocationData 을 저장해 놓기(clone)
			public void ApplyFullResponse(PacketIds.LoginResponse src)
			{
				ApiStatus = (LocationStatus)src.api_status;
				ApiLatitude = src.api_latitude;
				ApiLongitude = src.api_longitudie;
				GpsStatus = (LocationStatus)src.gps_status;
				GpsLatitude = src.gps_latitude;
				GpsLongitude = src.gps_longitude;
			}

			// API(Gpsip) 호출 후 SuccessCallback 에서 Api Location 받아서 최초로 세팅.
			public void SetApiLocation(bool result, string latitude, string longitude)
			{
				// On success the status becomes api_success even when a coordinate string is
				// blank; the coordinates then keep their earlier values, which start at 1000.0.
				if (result == true)
				{
					ApiStatus = LocationStatus.api_success;
					if (!string.IsNullOrWhiteSpace(latitude) && !string.IsNullOrWhiteSpace(longitude))
					{
						ApiLatitude = NumberUtil.ParseDouble(latitude);
						ApiLongitude = NumberUtil.ParseDouble(longitude);
					}
				}
				else
				{
					ApiStatus = LocationStatus.api_failed;
				}
			}

			// Plugin(Unity) 호출 후 Coroutine 에서 Plugin Location 받아서 세팅.
			public void SetGpsFromLocation(LocationStatus status, LocationInfo loc = default(LocationInfo))
			{
				// The status is always stored, but coordinates change only on gps_success, so a
				// failed read keeps the last good position; the lastData passed on failure is
				// ignored.
				GpsStatus = status;
				// gps 로부터 valid location 을 얻은 경우만 위치를 갱신함.
				if (LocationStatus.gps_success != status)
					return;

				GpsLatitude = loc.latitude;
				GpsLongitude = loc.longitude;
			}

			public override string ToString()
			{
				var str = string.Format("Apistatus:{0} ApiLatitude : {1}, ApiLongitude : {2} Gpsstatus:{3} GpsLatitude : {4}, GpsLongitude : {5}", 
					ApiStatus, ApiLatitude, ApiLongitude, GpsStatus, GpsLatitude, GpsLongitude );
				return str;
			}
		}

		//서버에서 응답과 Unity Gps 데이터 분리 구조로 변경함.---------------------------------
		public GpsLocationData CurrentLocation2 = new GpsLocationData();
		//---------------------------------------------------------------------

		//! \brief CurrentLocation status에 맞춰서 위치값을 찾는다.
		void GetOrcGetCurrentLocation(out LocationStatus status, out double latitude, out double longitude, bool useApiGps = true)
		{
			// Offline mode and non-mobile platforms report the API half. On mobile the device half
			// wins unless its status is not gps_success and useApiGps is true; with useApiGps
			// false, a failed device read is reported together with its stale or default 1000.0
			// coordinates.
			if (AppEnvironment.IsOfflineMode())
			{
				status = CurrentLocation2.ApiStatus;
				latitude = CurrentLocation2.ApiLatitude;
				longitude = CurrentLocation2.ApiLongitude;
				return;
			}

			if (AppEnvironment.IsMobile() == true)
			{
				status = CurrentLocation2.GpsStatus;
				latitude = CurrentLocation2.GpsLatitude;
				longitude = CurrentLocation2.GpsLongitude;
				if (LocationStatus.gps_success != status)
				{
					if (useApiGps == true)
                    {
						status = CurrentLocation2.ApiStatus;
						latitude = CurrentLocation2.ApiLatitude;
						longitude = CurrentLocation2.ApiLongitude;
					}
				}
			}
			else
			{
				status = CurrentLocation2.ApiStatus;
				latitude = CurrentLocation2.ApiLatitude;
				longitude = CurrentLocation2.ApiLongitude;
			}
		}

		/// <summary>
		/// Holds the running GPSApi coroutine so that starting a new read can stop the old one
		/// first.
		/// </summary>
		Coroutine _callCoroutineMobile = null;
		AsyncOperation _operationApi = null;

		void Awake()
		{
			GpsSetting();
		}

		// country / state / subdivision 정보는 없다.
		public PokerPackets2.P_Gps_info GetLastInfoLS(bool useApiGps = true)
		{
			// The byte cast works because every LocationStatus value from 0 to 6 fits in a byte,
			// and it maps each one to the global enum by number.
			LocationStatus api_status;
			double api_latitude;
			double api_longitude;
			GetOrcGetCurrentLocation(out api_status, out api_latitude, out api_longitude, useApiGps);
			
			PokerPackets2.P_Gps_info tmp = new PokerPackets2.P_Gps_info();
			tmp.gpsTy = (global::LocationStatus)(byte)api_status;
			tmp.latitude = api_latitude;
			tmp.longitude = api_longitude;

			return tmp;
		}
		// 로비업데이트용으로 함수 분리
		public PokerMessages.P_Gps_info GetLastInfoGS(bool useApiGps = true)
		{
			// Same mapping as GetLastInfoLS, but it fills the PokerMessages packet type instead of
			// the PokerPackets2 one.
			LocationStatus api_status;
			double api_latitude;
			double api_longitude;
			GetOrcGetCurrentLocation(out api_status, out api_latitude, out api_longitude, useApiGps);

			PokerMessages.P_Gps_info tmp = new PokerMessages.P_Gps_info();
			tmp.gpsTy = (global::LocationStatus)(byte)api_status;
			tmp.latitude = api_latitude;
			tmp.longitude = api_longitude;

			return tmp;
		}
		#region NewSetting
		//-----------------------New Setting-----------------------------------

		//! \brief Uni Gps 초기화 여부 확인함.
		IEnumerator GPSApi(bool showLoadingYn_, long gc_key_, LocationCallback callback_, int init_wait_secs_ = 20)
		{
			// If the user has turned location off, the coroutine records gps_denied, invokes the
			// callback, turns off the loading popup when one was requested, and stops before
			// starting the service.
			if (Input.location.isEnabledByUser == false)
			{
				CurrentLocation2.SetGpsFromLocation(LocationStatus.gps_denied, Input.location.lastData);
				callback_?.Invoke(gc_key_);
				if (showLoadingYn_ == true)
				{
					Singleton2<PopupManager3>.Instance.ShowLoading(false, true, string.Concat(GetType().Name, ".", System.Reflection.MethodBase.GetCurrentMethod().Name), true, 11f);
				}
				yield break;
			}

			// Start is called only when the service is neither Running nor already Initializing.
			// The loop then polls once per second, so with init_wait_secs_ 20 it waits at most
			// about 20 seconds.
			if (Input.location.status != LocationServiceStatus.Running)
            {
				if (Input.location.status != LocationServiceStatus.Initializing)
				{
					Input.location.Start();
				}
				// 초기화 시작 시간 까지 기다린다.
				int maxWait = init_wait_secs_;
				while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
				{
					yield return WaitForSecondsCache.GetWaitForSeconds(1f);
					maxWait--;
				}
			}
            

			// 성공
			if (Input.location.status == LocationServiceStatus.Running)
			{
				CurrentLocation2.SetGpsFromLocation(LocationStatus.gps_success, Input.location.lastData);
				callback_?.Invoke(gc_key_);
			}
			else
			{
				if (Input.location.status == LocationServiceStatus.Initializing)
				{
					CurrentLocation2.SetGpsFromLocation(LocationStatus.gps_start_timeout, Input.location.lastData);
					callback_?.Invoke(gc_key_);
				}
				else
				{
					CurrentLocation2.SetGpsFromLocation(LocationStatus.gps_get_failed, Input.location.lastData);
					callback_?.Invoke(gc_key_);
				}
			}

			// This matches the ShowLoading call in GetGPSInfoCoroutine_Mobile, which passes true
			// as the first argument.
			if (showLoadingYn_ == true)
			{
				Singleton2<PopupManager3>.Instance.ShowLoading(false, true, string.Concat(GetType().Name, ".", System.Reflection.MethodBase.GetCurrentMethod().Name), true, 11f);
			}
		}

		// GPS 정보 다시 업데이트.
		public void GetGPSInfo(bool showLoadingYn_, long gc_key_ = 0, LocationCallback callback_ = null, int init_wait_secs_ = 20, bool useApiGps = false)
		{
            //모바일이면서 API 를 사용하지 않으면 유니티 GPS 로 체크
            if (AppEnvironment.IsMobile() && useApiGps == false)
            {
                // Forget starts the API request without awaiting it here, so GetGPSInfo returns
                // before the location arrives; callers learn of the result only through the
                // callback.
                GetGPSInfoCoroutine_Mobile(showLoadingYn_, gc_key_, callback_, init_wait_secs_);
                return;
            }

            GPSLocationApiAsync(showLoadingYn_, gc_key_, callback_).Forget();
		}

		// Coroutine gps 함수.
		void GetGPSInfoCoroutine_Mobile(bool showLoadingYn_, long gc_key_ = 0, LocationCallback callback_ = null, int init_wait_secs_ = 20)
		{
			// Does nothing off mobile, so GpsSetting starts no device read on non-Windows desktop
			// platforms.
			if (AppEnvironment.IsMobile() == false)
				return;

			if (showLoadingYn_ == true)
			{
				Singleton2<PopupManager3>.Instance.ShowLoading(true, true, string.Concat(GetType().Name, ".", System.Reflection.MethodBase.GetCurrentMethod().Name), true, 11f);
			}

			// Stopping the previous coroutine keeps a single device read running, which means only
			// the newest caller's callback is invoked.
			if (_callCoroutineMobile != null)
			{
				StopCoroutine(_callCoroutineMobile);
			}
			_callCoroutineMobile = StartCoroutine(GPSApi(showLoadingYn_, gc_key_, callback_, init_wait_secs_));
		}	

		public async UniTask<bool> GPSLocationApiAsync(bool showLoading, long gcKey = 0, LocationCallback callback = null)
        {
            // If CheckRetry rejects the first response, the request is repeated once after a
            // one-second delay. The second result is used whatever it holds, so there are at most
            // two requests.
            var lastResult = await ApiClient.LocationApi.LocationInfoApi.RequestAsync(Singleton2<UserAccount>.Instance.c_key, showLoading);

			// gpsip 체크 실패하면 딱 한번 재시도 해봄.
            if (CheckRetry(lastResult))
            {
				await UniTask.Delay(1000);
				lastResult = await ApiClient.LocationApi.LocationInfoApi.RequestAsync(Singleton2<UserAccount>.Instance.c_key, showLoading);
			}

            return OnGPSLocationApi(lastResult, gcKey, callback);
        }

		public bool CheckRetry(ApiClient.ApiResult<ApiClient.LocationApi.LocationInfoApi.LocationInfoResponse> src)
        {
			// Stricter than OnGPSLocationApi: a response with result 0 but a blank country or
			// client IP still triggers the retry, and if the retry returns the same thing, it is
			// still accepted.
			if (!src.IsSucceeded || src.Resp.result != 0 || string.IsNullOrWhiteSpace(src.Resp.country) || string.IsNullOrWhiteSpace(src.Resp.clientip))
            {
				return true;
            }
            return false;
        }

		// net 메시지 왔때 valid 한지 체크하는 부분 분리함.
		public bool OnGPSLocationApi(ApiClient.ApiResult<ApiClient.LocationApi.LocationInfoApi.LocationInfoResponse> ret, long gc_key_ = 0, LocationCallback callback_ = null)
		{
			// A failed call or a nonzero result code marks the API half api_failed and leaves its
			// coordinates unchanged.
			if (ret.IsSucceeded == false || ret.Resp.result != 0)
			{
				CurrentLocation2.SetApiLocation(false, null, null);
				callback_?.Invoke(gc_key_);
				return false;
			}
			ApiClient.LocationApi.LocationInfoApi.LocationInfoResponse result = ret.Resp;
			// The country, state and subdivision data and the client IP are copied into the
			// account and the server address before the coordinates are stored, so all of them are
			// in place when the callback runs.
			Singleton2<UserAccount>.Instance.SetApiCountryCode(result.country);
			Singleton2<UserAccount>.Instance.SetCountryCodeFullName(result.country_nm);
			Singleton2<UserAccount>.Instance.SetCountryStateCode(result.state);
			Singleton2<UserAccount>.Instance.SetCountrySubdivision(result.subdivision, result.subdivision_cd);
			AppEnvironment.ServerAddress.SetAddressAndFamily(result.clientip);
			CurrentLocation2.SetApiLocation(true, ret.Resp.latitude, ret.Resp.longitude);
			callback_?.Invoke(gc_key_);

			return true;
		}
		#endregion

		#region OldSetting
		//-----------------------Old Setting-----------------------------------
		void GpsSetting()
		{
			// Offline mode and Windows skip the startup device read.
			if (AppEnvironment.IsOfflineMode())
				return;

			if (AppEnvironment.IsWindowsPlatform())
				return;

			GetGPSInfoCoroutine_Mobile(false, 0, null, 20);
		}

		public void ShowGPSSettingInfoPopup2(long gc_key_)
		{
			ShowGpsSettingPopup(gc_key_, Singleton2<LocalizationManager>.Instance.Translate("title_loaction_off"), Singleton2<LocalizationManager>.Instance.Translate("msg_loaction_off"), Singleton2<LocalizationManager>.Instance.Translate("btn_setting"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"));
		}

		public void ShowGPSSettingInfoPopup_Ring2(long gc_key_)
		{
			ShowGpsSettingPopup(gc_key_, Singleton2<LocalizationManager>.Instance.Translate("title_gps_restriction"), Singleton2<LocalizationManager>.Instance.Translate("msg_gps_restriction"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"));
		}

		void ShowGpsSettingPopup(long gc_key_, string title, string message, string yesText, string noText)
		{
			// A gc_key of 0 shows nothing. A negative key shows a general message box, and a
			// positive key shows it only on a table found by that key, so a key with no matching
			// table shows nothing.
			if (gc_key_ == 0)
				return;

			if (0 > gc_key_)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, title, message, yesText, noText, new ModelEventHandler(OnGpsSettingPopupClosed), null, SizeCategory.Small, PopupCode.Common);
				return;
			}

			HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gc_key_);
			if (table != null)
			{
				Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.YesNo, title, message, yesText, noText, new ModelEventHandler(OnGpsSettingPopupClosed), null, SizeCategory.Small, PopupCode.Common);
			}
		}

		void OnGpsSettingPopupClosed(YesNoUnknown result, object param)
		{
		}
		#endregion
	}
}
