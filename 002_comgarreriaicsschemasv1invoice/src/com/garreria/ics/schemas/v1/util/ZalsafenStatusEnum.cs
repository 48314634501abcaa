/*
 * Defines status codes, with each member pairing a code string and a Vietnamese message through
 * the Error attribute. There are thirteen codes in the 20xxx range and five in the 30xxx range.
 */
namespace com.garreria.ics.schemas.v1.util {
	public enum ZalsafenStatusEnum {

		/// <summary>
		/// Members take implicit values from zero, so STATUS_20000 is 0 and STATUS_20001 is 1. The
		/// code lives only in the attribute, and inserting or reordering members shifts every later
		/// value.
		/// </summary>
		[Error("20000", "Mã số thuế không nằm trong danh sách được phép xác thực")]
		STATUS_20000,
		[Error("20001", "Chưa khai báo số serial của chứng thư số hoặc đường dẫn đến file pfx cần ký điện tử")]
		STATUS_20001,
		[Error("20002", "Mã số thuế người bán không hợp lệ")]
		STATUS_20002,
		[Error("20003", "Mã số thuế người mua không hợp lệ")]
		STATUS_20003,
		[Error("20004", "Không khởi tạo được chứng thư số từ file cấu hình")]
		STATUS_20004,
		[Error("20005", "Chứng thư số đã hết hạn, hoặc chưa đến ngày có hiệu lực sử dụng")]
		STATUS_20005,
		[Error("20006", "Chưa khai báo đường dẫn đến file cấu hình")]
		STATUS_20006,
		[Error("20007", "Nội dung file cấu hình không hợp lệ")]
		STATUS_20007,
		[Error("20008", "System code không hợp lệ, cần bắt đầu bằng 'LOC_'")]
		STATUS_20008,
		[Error("20009", "Chưa khai báo mã (5 chữ số) cơ quan thuế quản lý doanh nghiệp")]
		STATUS_20009,
		[Error("20010", "File cấu hình không tồn tại")]
		STATUS_20010,
		[Error("20011", "Mã số thuế trong chứng thư số không trùng với mã số thuế người bán trên hóa đơn")]
		STATUS_20011,
		[Error("20012", "File cấu hình bị thay đổi")]
		STATUS_20012,
		/// <summary>
		/// Codes jump here from 20012 to 30001, but the underlying value just continues at 13.
		/// </summary>
		[Error("30001", "Hệ thống hiện đang giới hạn xác thực 01 hóa đơn trong 01 phiên giao dịch")]
		STATUS_30001,
		[Error("30002", "Chữ ký điện tử không hợp lệ")]
		STATUS_30002,
		[Error("30003", "System code không hợp lệ, cần bắt đầu bằng 'LHD_'")]
		STATUS_30003,
		[Error("30004", "Kết quả rỗng")]
		STATUS_30004,
		/// <summary>
		/// As the last member, STATUS_30005 has the value 17.
		/// </summary>
		[Error("30005", "Lỗi chữ ký điện tử, sau khi xác thực xong không còn toàn vẹn")]
		STATUS_30005
	}
}
