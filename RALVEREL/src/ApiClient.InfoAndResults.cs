/*
 * Holds serializable payload classes, one image request and three result types that turn a
 * finished UnityWebRequest into an error kind plus a payload. Each ApplyWebResponse checks the
 * URL, then the request, then request.result, then the download handler, and stores the first
 * failure in the ErrorType and Error members inherited from LoaderBase. Only a fully successful
 * path sets ErrorKind.None. ApiResult parses the body into TResp with Newtonsoft.Json,
 * DownloadResult keeps the raw text, and ApiOutcome builds a Texture2D. LoadImageAsync builds the
 * image URI and returns an ApiOutcome through SendRequestToUrl.
 */
using System;
using System.Diagnostics;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Networking;

public static partial class ApiClient
{
	/// <summary>
	/// The backing fields are private, so when Newtonsoft.Json serializes this class the public
	/// snake_case property names become the member names.
	/// </summary>
	[Serializable]
	public class ReferAFriendInfo
	{
		private int numValue;

		public int num
		{
			get
			{
				return numValue;
			}
			set
			{
				numValue = value;
			}
		}

		/// <summary>
		/// Starts as string.Empty rather than null, so the getters and ToString return "" until a
		/// value is assigned.
		/// </summary>
		private string ticketName = string.Empty;

		public string ticket_nm
		{
			get
			{
				return ticketName;
			}
			set
			{
				ticketName = value;
			}
		}

		private int ticketCount;

		public int ticket_cnt
		{
			get
			{
				return ticketCount;
			}
			set
			{
				ticketCount = value;
			}
		}

		private string giftName = string.Empty;

		public string gift_nm
		{
			get
			{
				return giftName;
			}
			set
			{
				giftName = value;
			}
		}

		private int giftPrice;

		public int gift_price
		{
			get
			{
				return giftPrice;
			}
			set
			{
				giftPrice = value;
			}
		}

		/// <summary>
		/// Dumps all five values on one line; for example, num 3, ticket_cnt 2 and gift_price 500
		/// give "num:3 ticket_nm:… ticket_cnt:2 gift_nm:… gift_price:500".
		/// </summary>
		public override string ToString()
		{
			return string.Format(string.Format("num:{0} ticket_nm:{1} ticket_cnt:{2} gift_nm:{3} gift_price:{4}", num, ticket_nm, ticket_cnt, gift_nm, gift_price));
		}

		/// <summary>
		/// These Get/Set methods use the same backing fields as the properties, so a change made
		/// through either route is visible through the other.
		/// </summary>
		public string GetTicketNameValue()
		{
			return ticketName;
		}

		public int GetGiftPriceValue()
		{
			return giftPrice;
		}

		public int GetNumValue()
		{
			return numValue;
		}

		public string GetTicketNameCopy()
		{
			return ticketName;
		}

		public string GetGiftNameValue()
		{
			return giftName;
		}

		public void SetTicketNameFromText(string value)
		{
			ticketName = value;
		}

		public int GetGiftPriceCopy()
		{
			return giftPrice;
		}

		public void SetTicketCountValue(int value)
		{
			ticketCount = value;
		}

		public void SetGiftPriceValue(int value)
		{
			giftPrice = value;
		}

		public int GetGiftPriceAlt()
		{
			return giftPrice;
		}

		public void SetNumValue(int value)
		{
			numValue = value;
		}
	}

	/// <summary>
	/// Four plain int values that default to 0. None of the setters checks its range.
	/// SetLevelFromInput, SetLevelFromSource, SetLevelFromOther and SetLevelFromRange all write the
	/// same level field.
	/// </summary>
	[Serializable]
	public class ClubMembershipInfo
	{
		private int level;

		public int lv
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}

		private int jewelCount;

		public int jewel
		{
			get
			{
				return jewelCount;
			}
			set
			{
				jewelCount = value;
			}
		}

		private int memberCount;

		public int member
		{
			get
			{
				return memberCount;
			}
			set
			{
				memberCount = value;
			}
		}

		private int dayCount;

		public int day
		{
			get
			{
				return dayCount;
			}
			set
			{
				dayCount = value;
			}
		}

		public int GetDayCount()
		{
			return dayCount;
		}

		public int GetMemberCount()
		{
			return memberCount;
		}

		public void SetLevelFromInput(int value)
		{
			level = value;
		}

		public int GetLevelValue()
		{
			return level;
		}

		public void SetMemberFromInput(int value)
		{
			memberCount = value;
		}

		public int GetDayValue()
		{
			return dayCount;
		}

		public void SetDayFromInput(int value)
		{
			dayCount = value;
		}

		public void SetLevelFromSource(int value)
		{
			level = value;
		}

		public void SetDayFromSource(int value)
		{
			dayCount = value;
		}

		public void SetLevelFromOther(int value)
		{
			level = value;
		}

		public int GetLevelCopy()
		{
			return level;
		}

		public void SetJewelValue(int value)
		{
			jewelCount = value;
		}

		public int GetMemberValue()
		{
			return memberCount;
		}

		public int GetDayCopy()
		{
			return dayCount;
		}

		public void SetLevelFromRange(int value)
		{
			level = value;
		}

		public void SetMemberValue(int value)
		{
			memberCount = value;
		}

		public void SetDayValue(int value)
		{
			dayCount = value;
		}
	}

	/// <summary>
	/// File metadata: a hash, a byte size, a file name and a second file name. The string members
	/// start empty.
	/// </summary>
	[Serializable]
	public class BrandInfo
	{
		private string hashValue = string.Empty;

		public string hash
		{
			get
			{
				return hashValue;
			}
			set
			{
				hashValue = value;
			}
		}

		/// <summary>
		/// Defaults to -1 rather than 0, so a size that was never assigned reads as negative
		/// instead of as an empty file.
		/// </summary>
		private int sizeValue = -1;

		public int size_byte
		{
			get
			{
				return sizeValue;
			}
			set
			{
				sizeValue = value;
			}
		}

		private string fileNameValue = string.Empty;

		public string filenm
		{
			get
			{
				return fileNameValue;
			}
			set
			{
				fileNameValue = value;
			}
		}

		private string cdnFileNameValue = string.Empty;

		public string filenm_cdn
		{
			get
			{
				return cdnFileNameValue;
			}
			set
			{
				cdnFileNameValue = value;
			}
		}

		public string GetFileNameSource()
		{
			return fileNameValue;
		}

		public int GetSizeByteValue()
		{
			return sizeValue;
		}

		public string GetCdnFileNameValue()
		{
			return cdnFileNameValue;
		}

		public string GetHashValue()
		{
			return hashValue;
		}

		public string GetHashCopy()
		{
			return hashValue;
		}

		public void SetCdnFileNameFromInput(string value)
		{
			cdnFileNameValue = value;
		}

		public void SetFileNameFromInput(string value)
		{
			fileNameValue = value;
		}

		public void SetHashFromInput(string value)
		{
			hashValue = value;
		}

		public void SetSizeByteFromInput(int value)
		{
			sizeValue = value;
		}

		public void SetCdnFileNameFromSource(string value)
		{
			cdnFileNameValue = value;
		}

		public string GetCdnFileNameCopy()
		{
			return cdnFileNameValue;
		}

		public string GetFileNameCopy()
		{
			return fileNameValue;
		}

		public string GetFileNameAlias()
		{
			return fileNameValue;
		}

		public void SetSizeByteFromSource(int value)
		{
			sizeValue = value;
		}

		public void SetSizeByteValue(int value)
		{
			sizeValue = value;
		}
	}

	[Serializable]
	public partial class SendMembershipInfo
	{
		/// <summary>
		/// All four fields start at -1. Only daySlot is exposed as a property here; the others are
		/// reached only through the slot methods below.
		/// </summary>
		private int gradeValue = -1;

		private int daySlot = -1;

		public int day
		{
			get
			{
				return daySlot;
			}
			set
			{
				daySlot = value;
			}
		}

		private int jewelValue = -1;

		private int gpNoValue = -1;

		/// <summary>
		/// The method names do not match the field names. The Jewel slot methods use gpNoValue, the
		/// Member slot methods use gradeValue, and the Level slot methods use jewelValue. Check
		/// this pairing before you rename anything.
		/// </summary>
		public int GetJewelSlot()
		{
			return gpNoValue;
		}

		public int GetMemberSlot()
		{
			return gradeValue;
		}

		public void SetLevelSlotFromInput(int value)
		{
			jewelValue = value;
		}

		public void SetMemberSlotFromInput(int value)
		{
			gradeValue = value;
		}

		public int GetDaySlot()
		{
			return daySlot;
		}

		public void SetJewelSlotFromInput(int value)
		{
			gpNoValue = value;
		}

		public void SetDaySlotFromInput(int value)
		{
			daySlot = value;
		}

		public int GetLevelSlot()
		{
			return jewelValue;
		}
	}

	public static class ImageApi
	{
		public static class ImageRequests
		{
			/// <summary>
			/// Adds a folder and a file name to the base URI supplied by ApiRequestBase. Every
			/// instance reports the same domain, API name, path kind and certificate kind through
			/// the overrides at the end of the class.
			/// </summary>
			private class AkamaiImageRequest : ApiRequestBase
			{
				private string folderPath;

				private string imageFileName;

				/// <summary>
				/// Writes through the properties into the backing fields without checking for null
				/// or empty. Bad parts therefore only show up later, in ToUri.
				/// </summary>
				public AkamaiImageRequest(string folder, string file)
				{
					folderName = folder;
					fileName = file;
				}

				public override Uri ToUri()
				{
					try
					{
						// The folder is appended before the file, so the path is base URI, then
						// folder, then file.
						return FormHelper.AppendPaths(base.ToUri(), new string[] { folderName, fileName });
					}
					catch (Exception exception)
					{
						Logger.LogException("Akamai+Image+Request+ToUri", exception);
						// Any failure is logged and turned into null instead of being rethrown.
						// Callers must therefore handle a null Uri.
						return null;
					}
				}

				public string folderName
				{
					get
					{
						return folderPath;
					}
					set
					{
						folderPath = value;
					}
				}

				public string fileName
				{
					get
					{
						return imageFileName;
					}
					set
					{
						imageFileName = value;
					}
				}

				public string GetImageFileName()
				{
					return imageFileName;
				}

				public string GetFolderPath()
				{
					return folderPath;
				}

				public string GetFolderPathCopy()
				{
					return folderPath;
				}

				public void SetImageFileName(string value)
				{
					imageFileName = value;
				}

				public override ApiDomain DomainType => ApiDomain.Akamai;

				public override string ApiName => "Image";

				public override PathKind PathType => PathKind.AkamaiImage;

				public override CertKind CertType => CertKind.PassWithPublicKeyAkamai;
			}

			/// <summary>
			/// If ToUri returns null, the ?. operator passes a null URL to SendRequestToUrl rather
			/// than throwing here. The result comes back as an ApiOutcome, so a texture is the
			/// expected payload.
			/// </summary>
			public static UniTask<ApiOutcome> LoadImageAsync(string folderName, string fileName)
			{
				return SendRequestToUrl(new AkamaiImageRequest(folderName, fileName).ToUri()?.ToString(), null, false, "PostAsync");
			}
		}
	}

	public partial class ApiResult<TResp> : LoaderBase where TResp : ApiResponse
	{
		/// <summary>
		/// Starts empty, so ToString on an unfilled result returns "" rather than null.
		/// </summary>
		private string bodyText = string.Empty;

		public string DownloadHandlerText
		{
			get
			{
				return bodyText;
			}
			protected set
			{
				bodyText = value;
			}
		}

		protected void SetResponseTextFromHandler(string value)
		{
			bodyText = value;
		}

		protected void SetResponseTextFromCache(string value)
		{
			bodyText = value;
		}

		protected void SetResponseTextFromError(string value)
		{
			bodyText = value;
		}

		protected void SetResponseTextFromRaw(string value)
		{
			bodyText = value;
		}

		protected void SetResponseTextOverride(string value)
		{
			bodyText = value;
		}

		public string GetResponseTextCopy()
		{
			return bodyText;
		}

		public string GetResponseTextSnapshot()
		{
			return bodyText;
		}

		public string GetResponseTextBuffer()
		{
			return bodyText;
		}

		public string GetResponseTextValue()
		{
			return bodyText;
		}

		/// <summary>
		/// On an early return (null or blank URL, null request), Result and ResponseCode keep
		/// whatever values they already had. A null uri also leaves Url unchanged.
		/// </summary>
		public void ApplyWebResponse(Uri uri, UnityWebRequest request)
		{
			if (uri == null)
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
				return;
			}
			Url = uri.ToString();
			// Uri.ToString can still produce blank text, so the string is checked again after the
			// conversion.
			if (string.IsNullOrWhiteSpace(Url))
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
				return;
			}
			if (request == null)
			{
				ErrorType = ErrorKind.EmptyRequest;
				Error = "Request is null";
				return;
			}
			// Result and ResponseCode are copied before the switch, so they are recorded for
			// network failures as well as for successes.
			Result = request.result;
			ResponseCode = request.responseCode;
			switch (request.result)
			{
			// In each network-level case, Error holds the request's own error text and no body is
			// read.
			case UnityWebRequest.Result.InProgress:
				ErrorType = ErrorKind.Net_InProgress;
				Error = request.error;
				break;
			case UnityWebRequest.Result.ConnectionError:
				ErrorType = ErrorKind.Net_ConnectionError;
				Error = request.error;
				break;
			case UnityWebRequest.Result.ProtocolError:
				ErrorType = ErrorKind.Net_ProtocolError;
				Error = request.error;
				break;
			case UnityWebRequest.Result.DataProcessingError:
				ErrorType = ErrorKind.Net_DataProcessingError;
				Error = request.error;
				break;
			// This branch handles Result.Success and any other value not listed above. A body that
			// is only whitespace counts as empty and is never parsed.
			default:
				if (request.downloadHandler == null)
				{
					ErrorType = ErrorKind.Resp_NullDownloadHandler;
					Error = "DownloadHandler is null";
				}
				else if (string.IsNullOrWhiteSpace(request.downloadHandler.text))
				{
					ErrorType = ErrorKind.Resp_EmptyDownloadHandlerText;
					Error = "DownloadHandler has empty text";
				}
				else
				{
					try
					{
						// The text is stored before parsing, so it stays available to the catch
						// block and to ToString even when deserialization throws.
						DownloadHandlerText = request.downloadHandler.text;
						Resp = JsonConvert.DeserializeObject<TResp>(DownloadHandlerText);
						// Newtonsoft.Json returns null for a body that is the JSON literal null.
						// That case is reported separately from a parse exception.
						if (Resp == null)
						{
							ErrorType = ErrorKind.Resp_NullResponse;
							Error = "Deserialized Response is null";
						}
						else
						{
							ErrorType = ErrorKind.None;
						}
					}
					catch (Exception ex)
					{
						ErrorType = ErrorKind.Resp_ExceptionOnDeserialization;
						Error = ex.ToString();
						// Logs the raw body; the exception text itself goes into Error.
						UnityEngine.Debug.LogError(DownloadHandlerText);
					}
				}
				break;
			}
		}

		/// <summary>
		/// Any non-blank Error takes priority. Only when Error is blank is the raw response body
		/// returned.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrWhiteSpace(Error))
			{
				return Error;
			}
			return DownloadHandlerText;
		}
	}

	/// <summary>
	/// Follows the same validation order as ApiResult but keeps the body as plain text without
	/// parsing it. A non-blank body is enough for ErrorKind.None.
	/// </summary>
	public class DownloadResult : LoaderBase
	{
		private string loadedText;

		public string DownloadHandlerText
		{
			get
			{
				return loadedText;
			}
			protected set
			{
				loadedText = value;
			}
		}

		protected void SetLoadedTextFromStream(string value)
		{
			loadedText = value;
		}

		protected void SetLoadedTextFromBuffer(string value)
		{
			loadedText = value;
		}

		public string GetLoadedTextCopy()
		{
			return loadedText;
		}

		protected void SetLoadedTextFromCache(string value)
		{
			loadedText = value;
		}

		protected void SetLoadedTextOverride(string value)
		{
			loadedText = value;
		}

		public string GetLoadedTextSnapshot()
		{
			return loadedText;
		}

		protected void SetLoadedTextFromHandler(string value)
		{
			loadedText = value;
		}

		public string GetLoadedTextBuffer()
		{
			return loadedText;
		}

		public string GetLoadedTextValue()
		{
			return loadedText;
		}

		public string GetLoadedTextSource()
		{
			return loadedText;
		}

		protected void SetLoadedTextFromRaw(string value)
		{
			loadedText = value;
		}

		protected void SetLoadedTextFromError(string value)
		{
			loadedText = value;
		}

		protected void SetLoadedTextFromResult(string value)
		{
			loadedText = value;
		}

		public string GetLoadedTextAlias()
		{
			return loadedText;
		}

		public void ApplyWebResponse(Uri uri, UnityWebRequest request)
		{
			if (uri == null)
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
				return;
			}
			Url = uri.ToString();
			if (string.IsNullOrWhiteSpace(Url))
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
				return;
			}
			if (request == null)
			{
				ErrorType = ErrorKind.EmptyRequest;
				Error = "Request is null";
				return;
			}
			Result = request.result;
			ResponseCode = request.responseCode;
			switch (request.result)
			{
			case UnityWebRequest.Result.InProgress:
				ErrorType = ErrorKind.Net_InProgress;
				Error = request.error;
				break;
			case UnityWebRequest.Result.ConnectionError:
				ErrorType = ErrorKind.Net_ConnectionError;
				Error = request.error;
				break;
			case UnityWebRequest.Result.ProtocolError:
				ErrorType = ErrorKind.Net_ProtocolError;
				Error = request.error;
				break;
			case UnityWebRequest.Result.DataProcessingError:
				ErrorType = ErrorKind.Net_DataProcessingError;
				Error = request.error;
				break;
			default:
				if (request.downloadHandler == null)
				{
					ErrorType = ErrorKind.Resp_NullDownloadHandler;
					Error = "DownloadHandler is null";
				}
				else if (string.IsNullOrWhiteSpace(request.downloadHandler.text))
				{
					ErrorType = ErrorKind.Resp_EmptyDownloadHandlerText;
					Error = "DownloadHandler has empty text";
				}
				else
				{
					try
					{
						// Only the handler text is read here. Any exception it throws is still
						// labelled Resp_ExceptionOnDeserialization, as in ApiResult.
						DownloadHandlerText = request.downloadHandler.text;
						ErrorType = ErrorKind.None;
					}
					catch (Exception ex)
					{
						ErrorType = ErrorKind.Resp_ExceptionOnDeserialization;
						Error = ex.ToString();
					}
				}
				break;
			}
		}

		public override string ToString()
		{
			if (!string.IsNullOrWhiteSpace(Error))
			{
				return Error;
			}
			return DownloadHandlerText;
		}
	}

	/// <summary>
	/// Result of a texture download. It holds the byte count, the raw bytes and a Texture2D that
	/// this object creates and destroys.
	/// </summary>
	public class ApiOutcome : LoaderBase
	{
		private ulong downloadedBytes;

		public ulong DownloadBytes
		{
			get
			{
				return downloadedBytes;
			}
			protected set
			{
				downloadedBytes = value;
			}
		}

		public byte[] Data { get; protected set; }

		private Texture2D texture;

		public Texture2D Tex
		{
			get
			{
				return texture;
			}
			protected set
			{
				texture = value;
			}
		}

		protected void SetTexture(Texture2D value)
		{
			texture = value;
		}

		public Texture2D GetTexture()
		{
			return texture;
		}

		public ulong GetDownloadBytes()
		{
			return downloadedBytes;
		}

		/// <summary>
		/// Both overloads end up in the string version; a null uri is rejected before ToString is
		/// called on it.
		/// </summary>
		public void ApplyWebResponse(Uri uri, UnityWebRequest request)
		{
			if (uri == null)
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
			}
			else
			{
				ApplyWebResponse(uri.ToString(), request);
			}
		}

		public void ApplyWebResponse(string url, UnityWebRequest request)
		{
			Url = url;
			if (string.IsNullOrWhiteSpace(Url))
			{
				ErrorType = ErrorKind.EmptyUri;
				Error = "Empty Url";
				return;
			}
			// Texture2D is a native Unity object, so a texture left over from an earlier call is
			// destroyed explicitly. Any outside reference to the old Tex becomes invalid once this
			// object is reused.
			if (UnityExtensions.IsValid(Tex))
			{
				UnityEngine.Object.DestroyImmediate(Tex);
			}
			Tex = null;
			// Reset before the request check, so a null request reports ResponseCode 0 rather than
			// a stale code.
			ResponseCode = 0L;
			if (request == null)
			{
				ErrorType = ErrorKind.EmptyRequest;
				Error = "Request is null";
				return;
			}
			Result = request.result;
			ResponseCode = request.responseCode;
			switch (request.result)
			{
			case UnityWebRequest.Result.InProgress:
				ErrorType = ErrorKind.Net_InProgress;
				Error = "Request is in progressing";
				break;
			case UnityWebRequest.Result.ConnectionError:
				ErrorType = ErrorKind.Net_ConnectionError;
				// Error combines the enum name with the request text, for example
				// "ConnectionError/" followed by the request's error message.
				Error = Result.ToString() + "/" + request.error;
				break;
			case UnityWebRequest.Result.ProtocolError:
				ErrorType = ErrorKind.Net_ProtocolError;
				Error = Result.ToString() + "/" + request.error;
				break;
			case UnityWebRequest.Result.DataProcessingError:
				ErrorType = ErrorKind.Net_DataProcessingError;
				Error = Result.ToString() + "/" + request.error;
				break;
			default:
			{
				// On success the checks run in order: a positive byte count, a handler, non-empty
				// data, and a DownloadHandlerTexture. The first failing check sets the error and
				// breaks out.
				DownloadBytes = request.downloadedBytes;
				if (DownloadBytes <= 0)
				{
					ErrorType = ErrorKind.Resp_EmptyDownloadBytes;
					Error = "DownloadBytes is 0";
					break;
				}
				if (request.downloadHandler == null)
				{
					ErrorType = ErrorKind.Resp_NullDownloadHandler;
					Error = "DownloadHandler is null";
					break;
				}
				// Data is assigned before it is checked, so on the empty-data and wrong-handler
				// paths it still holds whatever the handler returned.
				Data = request.downloadHandler.data;
				if (Data == null || Data.Length == 0)
				{
					ErrorType = ErrorKind.Resp_EmptyDownloadHandlerData;
					Error = "DownloadHandler has empty data";
					break;
				}
				// A handler that delivered bytes but is not a texture handler is rejected rather
				// than decoded some other way.
				DownloadHandlerTexture downloadHandlerTexture = request.downloadHandler as DownloadHandlerTexture;
				if (downloadHandlerTexture == null)
				{
					ErrorType = ErrorKind.Resp_NotDownloadHandlerTexture;
					Error = "DownloadHandler is not DownloadHandlerTexture";
					break;
				}
				try
				{
					// The texture counts as loaded only if FormHelper.CreateTexture returns an
					// object that UnityExtensions.IsValid accepts. An invalid return is reported
					// differently from a thrown exception.
					Tex = FormHelper.CreateTexture(downloadHandlerTexture, url);
					if (UnityExtensions.IsValid(Tex))
					{
						ErrorType = ErrorKind.None;
					}
					else
					{
						ErrorType = ErrorKind.Resp_LoadedTextureIsNotAssigned;
						Error = "Loaded Texture is not assigned";
					}
				}
				catch
				{
					// The exception is swallowed without its details, so Error holds only this
					// fixed message.
					ErrorType = ErrorKind.Resp_FailedToLoadTexture;
					Error = "Failed To Load Texture";
				}
				break;
			}
			}
		}

		/// <summary>
		/// Falls back to the Url rather than any payload, because this result carries bytes and a
		/// texture instead of text.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrWhiteSpace(Error))
			{
				return Error;
			}
			return Url;
		}
	}
}
