/*
 * Supplies localized UI text through static string properties of the partial MLString class, in
 * two forms. The table-backed properties (Inline = false) hand a literal key equal to their own
 * name to edStr.Inst.GetStr, so the text lives in whatever edStr holds. The inline properties
 * (Inline = true) carry their text in code and choose a variant by comparing GameConfig.Language
 * against seven language values on each read, returning string.Empty when none matches. GetAppName
 * picks a display name from GameConfig.ThirdParty and GameConfig.curConfig. No property keeps
 * state, so a change to GameConfig.Language shows up on the next read.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// The first of the table-backed properties. Every Inline = false property in this file has a
	/// getter that forwards a string literal matching the property name to edStr.Inst.GetStr and
	/// returns the result unchanged. There is no local fallback text. What comes back for a key
	/// that edStr lacks is decided by GetStr, not here.
	/// </summary>
	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZONG_SHENG_MING
	{
		get
		{
			// The key is a literal, not nameof, so renaming the property leaves the lookup key
			// unchanged. Renaming the key without updating the edStr data changes which entry is
			// read.
			return edStr.Inst.GetStr("ZONG_SHENG_MING");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZONG_WEI_WANG
	{
		get
		{
			// The lookup runs again on every read. Nothing is cached in this class, so any change
			// to the data behind edStr.Inst is seen the next time the property is read.
			return edStr.Inst.GetStr("ZONG_WEI_WANG");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZONG_XUE_LIANG
	{
		get
		{
			return edStr.Inst.GetStr("ZONG_XUE_LIANG");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZongPaiMing
	{
		get
		{
			// The key keeps the property's mixed casing exactly as written. Normalizing it to the
			// upper-case underscore style used by its neighbours would pass a different key to
			// GetStr.
			return edStr.Inst.GetStr("ZongPaiMing");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string zsd_tex
	{
		get
		{
			// This key is all lower case with an underscore, matching its property name character
			// for character, like every other table-backed key here.
			return edStr.Inst.GetStr("zsd_tex");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZU_HE
	{
		get
		{
			return edStr.Inst.GetStr("ZU_HE");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZU_HE_TU_JIAN
	{
		get
		{
			return edStr.Inst.GetStr("ZU_HE_TU_JIAN");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUI_JIN_DENG_LU
	{
		get
		{
			return edStr.Inst.GetStr("ZUI_JIN_DENG_LU");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUI_JIU_DU_MAN
	{
		get
		{
			// Like the others in this group, the getter takes no language argument. Any
			// per-language choice for these keys is left to edStr, unlike the inline properties
			// further down.
			return edStr.Inst.GetStr("ZUI_JIU_DU_MAN");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUI_ZHONG_PAI_MING
	{
		get
		{
			return edStr.Inst.GetStr("ZUI_ZHONG_PAI_MING");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUIGOJI
	{
		get
		{
			return edStr.Inst.GetStr("ZUIGOJI");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZuiZhongZhanBao
	{
		get
		{
			return edStr.Inst.GetStr("ZuiZhongZhanBao");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUO_QI
	{
		get
		{
			return edStr.Inst.GetStr("ZUO_QI");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZUO_RI_PAI_MING_CHA_KAN
	{
		get
		{
			return edStr.Inst.GetStr("ZUO_RI_PAI_MING_CHA_KAN");
		}
	}

	[MLAttribute(Inline = false, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZuoYou_TuoDong_ChaKan
	{
		get
		{
			// This is the last table-backed property. From here on the properties are Inline =
			// true, and their text is written in code rather than looked up by key.
			return edStr.Inst.GetStr("ZuoYou_TuoDong_ChaKan");
		}
	}

	/// <summary>
	/// First of the inline properties. Each one tests GameConfig.Language against EN, KR, TW, ZH,
	/// TH, VN and INA in that order, and the first equal value returns its literal. For example,
	/// with Language == TW the getter skips the EN and KR tests and returns the TW line.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string CHECK_UPDATING
	{
		get
		{
			// GameConfig.Language is read again for every comparison and on every property access.
			// Switching the language at runtime therefore changes the next value returned, with no
			// reset needed.
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Synchronizing";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "리소스 로딩 중";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "同步資源中...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "同步资源中...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังทำการซิงค์";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang đồng bộ tài nguyên...";
			}
			// INA returns the same English text as EN. The other inline properties with text for
			// all seven languages follow the same pattern.
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Synchronizing";
			}
			// This is reached only when Language equals none of the seven values tested above. The
			// caller then gets an empty string, not null and not an exception.
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string CHONG_SHI
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Try again";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "재 시도";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "重試";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "重试";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "ลองใหม่";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Thử lại";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Try again";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Each variant reports a problem with a downloaded patch or data package and asks for a new
	/// download. The EN text says the same in English.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string CopyError
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Patch download error. Please download again.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "리소스 패키지 중 에러가 발생했습니다. 다시 다운로드 하시길 바랍니다.";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "資料包校驗出錯，需要重新下載。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "数据包校验出错，需要重新下载。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "Patchที่ดาว์นโหลดมามีข้อผิดพลาด กรุณาดาวน์โหลดใหม่อีกครั้ง";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Lỗi kiểm nghiệm gói dữ liệu,cần tải lại từ đầu.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Patch download error. Please download again.";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Only the TW and ZH branches return text here. EN, KR, TH, VN and INA each return
	/// string.Empty explicitly, so under those languages the result cannot be told apart from the
	/// unmatched-language fallback.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string DOWNLOAD_CONFIRM_ALL_PLATFORM
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				// The {0} slot is a composite-format placeholder and must be filled, for example
				// with string.Format, or it is shown as written. The \r\n splits the notice from
				// the download question onto two lines.
				return "發現有資料更新{0}, 建議開啟並連線WLAN後再執行下載。\r\n是否立即下載？";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "发现有数据更新{0}, 建议开启并连接WLAN后再执行下载。\r\n是否立即下载？";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return string.Empty;
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string DOWNLOAD_DELTA
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Patch updating…";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "업데이트 파일 다운로드 중";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "正在下載補丁...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "正在下载补丁...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังอัพเดทPatch";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang tải miếng vá...";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Patch updating…";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Despite the name, every variant here reads as a server-connecting status rather than an
	/// error message, so choose it by its text.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string DOWNLOAD_ERROR
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Server connecting…";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "서버 접속 중";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "正在連線伺服器...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "正在连接服务器...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังเชื่อมต่อเซิร์ฟเวอร์...";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang liên kết với máy chủ...";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Server connecting…";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string DOWNLOAD_FULL
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Officer data downloading…";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "무장 패키지 다운로드 중";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "正在下載精美武將包...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "正在下载精美武将包...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังดาวน์โหลดข้อมูลขุนพล";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang tải gói võ tướng tuyệt đẹp...";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Officer data downloading…";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Unlike CopyError and MergeError, each variant here reports a file that was not found during
	/// download.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string DownloadError
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Download error. Unable to find such file.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "다운로드 중 에러가 발생했습니다";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "下載錯誤，沒有找到該檔案。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "下载错误，没有找到该文件。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "ดาวน์โหลดผิดพลาด หาไฟล์นี้ไม่พบ";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Lỗi tải về,không tìm thấy tập tin.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Download error. Unable to find such file.";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Each variant ends with a colon, fullwidth in KR, TW, ZH and TH and ASCII in EN, VN and INA.
	/// That suggests detail text is meant to be appended after it.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string Exception
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Error:";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "에러 발생：";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "發生異常：";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "发生异常：";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "เกิดความผิดพลาด：";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Phát sinh bất thường:";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Error:";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string GENG_XIN
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Update";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "업데이트";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "更新";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "更新";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "อัพเดต";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Cập nhật";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Update";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string Loading
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Initializing…please wait";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "초기화 중… 잠시만 기다려주세요";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "初始化中...請稍候...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "初始化中...请稍候...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังตั้งต้นค่า... กรุณารอสักครู่...";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang khởi tạo...Vui lòng chờ...";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Initializing…please wait";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Every variant describes a failure while merging update data and asks the player to check and
	/// retry.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string MergeError
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Data merge error. Please check and try again.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "리소스 다운로드 중 에러가 발생했습니다. 잠시 후에 다시 다운로드 하세요";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "合併差量包時發生錯誤，請確認之後重試。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "合并差量包时发生错误，请确认之后重试。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "เกิดข้อผิดพลาดตอนรวมห่อ กรุณาตรวจสอบแล้วลองใหม่อีกครั้ง";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Có lỗi khi kết hợp gói chất lượng kém,hãy xác nhận rồi thử lại.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Data merge error. Please check and try again.";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// The attribute lists only LanguageType.ZH, and the getter agrees: ZH is the one branch with
	/// text. All other languages, and any unmatched value, yield string.Empty.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.ZH, Note = "", Example = "")]
	public static string ND_DOWNLOAD_CONFIRM
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				// The {0} placeholder must be filled before display, as in
				// DOWNLOAD_CONFIRM_ALL_PLATFORM. This ZH text has no \r\n, so it stays on a single
				// line.
				return "发现有数据更新{0}，是否立刻下载？";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return string.Empty;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// ZH-only like ND_DOWNLOAD_CONFIRM. The ZH text is a short exit label, while TUI_CHU_YOU_XI
	/// holds the longer exit-game text for all languages.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.ZH, Note = "", Example = "")]
	public static string ND_TUI_CHU
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "退出";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return string.Empty;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// ZH-only download label. Under any other language the result is empty, so any button using it
	/// would show no text.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.ZH, Note = "", Example = "")]
	public static string ND_XIA_ZAI
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "下载";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return string.Empty;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// The wording differs by language: the ZH, KR and VN variants end as a retry question, while
	/// EN, TW, TH and INA state a request to retry.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string NET_MESSAGE_ERR
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Master, your network connection is unstable. Please try again.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "네트워크 상태가 불안정합니다. 다시 시작 하시겠습니까?";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "主公，您的網路連線較弱，請稍後重試";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "主公，您的网络不太给力，是否重试？";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "นายท่าน, อินเตอร์เน็ทของท่านไม่ค่อยเสถียร กรุณาลองใหม่อีกครั้ง";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Chủ công,mạng của ngài không tốt lắm,thử lại?";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Master, your network connection is unstable. Please try again.";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string QIANGZHI_GENGXIN
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				// The text embeds bracketed colour markup: [#ff0000] opens a coloured span and [#]
				// closes it. Each variant keeps the pair around the hint, so a translation edit
				// should keep both tags intact. Whatever displays the string is what interprets
				// them.
				return "A new version is detected. Please update immediately.\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "새로운 버전이 있습니다. 지금 업데이트 하시겠습니까? \r\n힌트: [#ff0000]좋은 네크워크 환경에서 업데이트 진행을 하시길 바랍니다[#]..";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "發現有新版本,請立即更新.\r\n提示: [#ff0000]請在網路環境允許的情況下更新[#]..";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "发现有新版本,请立即更新.\r\n提示: [#ff0000]请在网络环境允许的情况下更新[#]..";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				// The TH and VN variants have no \r\n, so their hint follows the prompt on the
				// same line. The EN, KR, TW, ZH and INA variants break the line before the hint.
				return "พบเวอร์ชั่นใหม่ โปรดอัพเดททันที ข้อความ: [#ff0000]โปรดอัพเดทในเวลาที่อินเตอร์เน็ทสามารถใช้งานได้[#]..";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Phát hiện có phiên bản mới,hãy cập nhật ngay.Gợi ý: [#ff0000] Cập nhật trong điều kiện mạng cho phép [#]..";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "A new version is detected. Please update immediately.\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string QUE_DING
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "CONFIRM";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "확인";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "確定";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "确定";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "ยืนยัน";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Chắc chắn";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "CONFIRM";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Short button-style labels like this one are returned as plain literals, with no markup or
	/// placeholders.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string TIAO_GUO
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Skip";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				// The KR label contains \r\n, which breaks it into two lines. It is the only
				// variant of this property with a line break.
				return "건너\r\n뛰기";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "跳過";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "跳过";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "ข้าม";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Bỏ qua";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Skip";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string TimeOutString
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Server timeout. Please check your internet connection.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "서버 연결 시간이 초과 되었습니다. 네트워크를 점검하세요.";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "伺服器連線逾時， 請檢查網路。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "服务器连接超时， 请检查网络。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "หมดเวลาการเชื่อมต่อเซอร์เวอร์, กรุณาเช็คการเชื่อมต่ออินเตอร์เน็ตของท่าน";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Kết nối máy chủ quá giờ,vui lòng kiểm tra lại mạng.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Server timeout. Please check your internet connection.";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string Tip
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Hint";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "힌트";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "提示";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "提示";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "เคล็ดลับ";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Gợi ý";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Hint";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string TISHI_GENGXIN
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "A new version is detected. Do you wish to update now?\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				// The KR text is identical to the KR text in QIANGZHI_GENGXIN, so both update
				// prompts read the same in Korean. In the other languages, this property asks a
				// question rather than demanding an immediate update.
				return "새로운 버전이 있습니다. 지금 업데이트 하시겠습니까? \r\n힌트: [#ff0000]좋은 네크워크 환경에서 업데이트 진행을 하시길 바랍니다[#]..";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "發現有新版本,是否要立即更新?\r\n提示: [#ff0000]請在網路環境允許的情況下更新[#]..";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "发现有新版本,是否要立即更新?\r\n提示: [#ff0000]请在网络环境允许的情况下更新[#]..";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				// The TH variant keeps an English "Tip" label before the colour markup, while the
				// VN variant has no line break before its hint.
				return "พบเวอร์ชั่นใหม่ คุณต้องการที่จะอัพเดตตอนนี้ไหม?\r\nTip : [#ff0000] กรุณาอัพเดตตอนที่ยังใช้อินเตอร์เนทได้อยู่[#]..";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Phát hiện có phiên bản mới,có cập nhật ngay không? Gợi ý: [#ff0000] Hãy cập nhật trong điều kiện mạng cho phép[#]..";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "A new version is detected. Do you wish to update now?\r\nHint: [#ff0000] please update when network connection is available[#]..";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string TUI_CHU_YOU_XI
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Exit";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "게임 나가기";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "退出遊戲";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "退出游戏";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "ออกจากเกม";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Thoát khỏi trò chơi";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Exit";
			}
			return string.Empty;
		}
	}

	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string UpdateGameInfo
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Game data updating…";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "게임 데이터 업데이트 중…";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "正在更新遊戲資料...";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "正在更新游戏数据...";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "กำลังอัพเดทข้อมูลเกม...";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Đang cập nhât dữ liệu trò chơi...";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Game data updating…";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Every variant names two possible causes, a network error or insufficient storage, and asks
	/// the player to check and retry.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string WANG_LUO_CUO_WU
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Due to unstable network connection or lack of storage, please check and try again.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "네트워크 에러 혹은 저장할 공간이 부족합니다. 다시 시도 해 주세요";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "主公，您的網路錯誤或存儲空間不足，請確認之後重試。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "主公，您的网络错误或存储空间不足，请确认之后重试。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "นายท่าน,เนื่องด้วยอินเตอร์เน็ทของท่านไม่เสถียรหรือพื้นที่จัดเก็บไม่พอ, โปรดตรวจสอบแล้วลองใหม่อีกครั้ง";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Chủ công,lỗi mạng hoặc không gian lưu không đủ,xác nhận rồi thử lại.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Due to unstable network connection or lack of storage, please check and try again.";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Separate from WANG_LUO_CUO_WU: every variant here reports only that no network connection is
	/// present.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string WANG_LUO_WEI_LIAN_JIE
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Unable to detect your network connection. Please check and try again.";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "네트워크 연결이 안 되었습니다. 다시 시도 해 주세요";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "主公，您的網路未連線，請確認後重試。";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "主公，您的网络未连接，请确认后重试。";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "นายท่าน,ไม่สามารถเชื่อมต่ออินเตอร์เน็ทได้, โปรดตรวจสอบแล้วลองใหม่อีกครั้ง";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Chủ công,mạng của ngài chưa được kết nối,xác nhận rồi thử lại.";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Unable to detect your network connection. Please check and try again.";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// ZH-only, as the attribute states. The ZH branch is the only one returning text, and all
	/// other languages fall through to empty strings.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.ZH, Note = "", Example = "")]
	public static string WeiHuXiaoXi
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "维护消息";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return string.Empty;
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return string.Empty;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// The last inline property. Its EN and INA label is the single word "Main", while the other
	/// languages spell out returning to the main page.
	/// </summary>
	[MLAttribute(Inline = true, Languages = LanguageType.All, Note = "", Example = "")]
	public static string ZHU_YE
	{
		get
		{
			if (GameConfig.Language == LanguageType.EN)
			{
				return "Main";
			}
			if (GameConfig.Language == LanguageType.KR)
			{
				return "메인으로 가기";
			}
			if (GameConfig.Language == LanguageType.TW)
			{
				return "回主頁";
			}
			if (GameConfig.Language == LanguageType.ZH)
			{
				return "回主页";
			}
			if (GameConfig.Language == LanguageType.TH)
			{
				return "หน้าหลัก";
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				return "Quay lại trang chủ";
			}
			if (GameConfig.Language == LanguageType.INA)
			{
				return "Main";
			}
			return string.Empty;
		}
	}

    /// <summary>
    /// Order matters: the PelleVan third-party check wins over every curConfig value, and the
    /// curConfig checks are tried before the AppName fallback, so a config number not listed here
    /// gets AppName.
    /// </summary>
    public static string GetAppName()
    {
        // When ThirdParty matches, this returns before GameConfig.curConfig is read at all, so the
        // config number has no effect in that case.
        if (GameConfig.ThirdParty == ThirdPartyType.PelleVan)
        {
            return AppNamePelleVan;
        }
        // curConfig is tested by exact integer equality. Values 22, 103 and 116 return literal
        // names written in code, which do not change with GameConfig.Language.
        if (GameConfig.curConfig == 22)
        {
            return "掌上名将";
        }
        // Two config numbers, 27 and 28, share one result. Adding another number to this group
        // means extending this condition.
        if (GameConfig.curConfig == 27 || GameConfig.curConfig == 28)
        {
            return AppNameQXTX;
        }
        if (GameConfig.curConfig == 103)
        {
            return "天天三国";
        }
        if (GameConfig.curConfig == 116)
        {
            return "三國卡卡的";
        }
        // Reached for any curConfig value not tested above, for example 23 or 0, and only when
        // ThirdParty does not match the first check.
        return AppName;
    }
}
