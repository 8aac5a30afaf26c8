/*
 * Builds a printable report from a template file and database results, lays it out as child
 * controls of panel1, and then prints, previews or exports it by drawing those controls onto a
 * Graphics. On Load, LoadTemplate lists the user's templates as thumbnails in flowLayoutPanel1 and
 * passes the newest to LoadTemp; clicking a thumbnail runs LoadTemp again through
 * pictureBox1_Click. LoadTemp queries the test results, works out how far each growing text region
 * pushes later items down, and creates the scaled controls. print_show_Click and btn_Print_Click
 * set the static page slice height ratioHeight and maxHeight from panel1's controls before
 * printDocument1_PrintPage draws one slice per page, while btn_export_Click sets both to the panel
 * height and calls the handler once onto a bitmap. The borderless window is moved by dragging,
 * through the three mouse handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace evralia
{
    public partial class PrintTemplate : Form
    {        
        /// <summary>
        /// Static layout and paging state is shared by all instances and kept for the life of the
        /// process; the counts, ids and measuring Graphics of a report belong to its window.
        /// </summary>
        public static Color ChartCorlor = Color.White;
        /// <summary>
        /// Candidate page-break Y values. print_show_Click and btn_Print_Click clear it and then
        /// refill it; the last candidate that is not below the page height, minus one, becomes
        /// ratioHeight.
        /// </summary>
        public static List<int> pointList = new List<int>();
        /// <summary>
        /// Number of rows in the grouped project query, which is one chart per row. It sets how
        /// many chart rows LoadTemp adds space for and how many break candidates each control near
        /// the page bottom adds.
        /// </summary>
        public int chartCount = 0;
        /// <summary>
        /// Height, in panel1 pixels, of the slice of the report drawn on each printed page.
        /// printDocument1_PrintPage divides by it, so it must be set to a positive value by a print
        /// or export button first.
        /// </summary>
        public static int ratioHeight=0;
        public static int pointY= 0;
        /// <summary>
        /// Step in pixels used for each explain line, for the heading height of the list blocks,
        /// for the gap before the first list line and for the spacing of break candidates.
        /// </summary>
        public static int lineHeight = 22;
        /// <summary>
        /// Number of result rows loaded by LoadTemp. The page handler draws tableCount + 1
        /// horizontal table rules 25 px apart, so this must match the rows that TableTemp shows.
        /// </summary>
        public int tableCount = 0;
        /// <summary>
        /// True filters every LoadTemp query on result ids (B.id); false filters on test ids
        /// (A.test_id).
        /// </summary>
        public bool IsSingle = false;
        /// <summary>
        /// Placed as-is between the parentheses of "in (...)" in each LoadTemp query, so it must
        /// already be a list that SQL accepts there; an empty value makes those queries fail.
        /// </summary>
        public string Ids;
        public string UserId;
        public string DeviceIdList;
        /// <summary>
        /// Null until the first LoadTemp. printDocument1_PrintPage measures every string with it,
        /// so a report can only be printed or exported after a template has been loaded.
        /// </summary>
        public Graphics g;
        /// <summary>
        /// left, top and width are scratch values for Control_MouseMove; Control_MouseDown also
        /// writes width. The local width in LoadTemp and the page handler hides this field.
        /// </summary>
        int left;
        int top;
        int width;
         /// <summary>
         /// Zero-based index of the page slice that the next PrintPage call draws. It is advanced
         /// while pages remain and set back to 0 after the last page, on an error or when no page
         /// is left, so each print, preview or export starts at the top.
         /// </summary>
         private int currentIndex = 0;
        /// <summary>
        /// Recomputed by every PrintPage call from maxHeight and ratioHeight; nothing else reads
        /// it.
        /// </summary>
        private int pageCount = 0; // 总行数
        /// <summary>
        /// Lowest bottom edge among panel1's controls, or the bitmap height during export; it marks
        /// where the report ends for paging.
        /// </summary>
        private int maxHeight = 0;
        /// <summary>
        /// isExport picks which action buttons are shown, and num is only used for the total in
        /// label4. The template itself is loaded later by the Load event, not here.
        /// </summary>
        public PrintTemplate(string ids,int num,string userId,string deviceIdList,bool isExport=false,bool isSingle=false)
        {
            // Must run before anything below, because the buttons, labels and printDocument1 set
            // here are created by it.
            InitializeComponent();
            // The report is laid out on Bounds: the whole page on .NET, less the margins on Mono.
            printDocument1.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // Export mode shows only the export button; otherwise only print and preview are
            // offered.
            if(isExport)
            {
                btn_export.Visible = true;
                print_show.Visible = false;
                btn_Print.Visible=false;

            }
            else
            {
                btn_Print.Visible = true;
                print_show.Visible= true;
                btn_export.Visible = false;
            }
            // Each window keeps its own ids, user and device list, so another report window opened
            // later does not change what this one shows and prints.
            Ids=ids;
            DeviceIdList= deviceIdList;
            UserId = userId;
            IsSingle = isSingle;
            // label4 shows the total count in the UI language chosen by
            // MessageWordsHelper.IsChinese.
            if(MessageWordsHelper.IsChinese)
            {
                label4.Text = "批量导出共 " + num.ToString() + " 份";
            }
            else
            {
                label4.Text = "Batch Export Total " + num.ToString();
            }            
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        public void LoadTemplate()
        {
            // Lists every template row for UserId, newest first. Each row gets a name label and an
            // 84×120 thumbnail in flowLayoutPanel1, and only the first (newest) row is loaded into
            // panel1 and highlighted. No templates means panel1 stays empty and nothing is
            // highlighted. Exceptions go back to the Load handler.
            try
            {
                // UserId sits inside quotes in the SQL, so it is passed through EscapeString
                // first.
                string strsql = "select * from sh_template where userid ='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(UserId) + "'  order by create_time desc";
                DataTable dt = MySqlHelper.GetDataSet(strsql).Tables[0];
                // count is only used to single out the first row, which the descending create_time
                // order makes the newest template.
                int count = 0;
                foreach (DataRow dr in dt.Rows)
                {                    
                    Label label = new Label();
                    PictureBox pb = new PictureBox();
                    if (count == 0)
                    {
                        // Builds the report from the newest template; the contact, address, logo,
                        // hospital and contact-person columns fill the matching placeholders in
                        // LoadTemp.
                        LoadTemp(dr["path"].ToString(),dr["phone"].ToString(),dr["address"].ToString(),dr["logopath"].ToString(),dr["hospital"].ToString(),dr["people"].ToString());
                        if(MessageWordsHelper.IsChinese)
                        {
                            label2.Text = dr["name"].ToString() + "报告单";
                        }
                        else
                        {
                            label2.Text = dr["name"].ToString() + "Report";
                        }                        
                        // The same highlight colour is applied in pictureBox1_Click, and
                        // SetBackColor returns both controls to white and black.
                        pb.BackColor = Color.FromArgb(73, 208, 203);
                        label.ForeColor= Color.FromArgb(73, 208, 203);                        
                    }
                    count++;
                    label.Location = new System.Drawing.Point(0, 0);
                    label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    // The label is named "lbl-" plus the template id and the thumbnail is named
                    // with the bare id. pictureBox1_Click depends on this pairing to find the
                    // label for a clicked thumbnail, so neither name may change alone.
                    label.Name = "lbl-"+dr["id"].ToString();
                    label.Size = new System.Drawing.Size(60, 120);
                    label.TabIndex = 0;
                    label.Text = dr["name"].ToString();
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    flowLayoutPanel1.Controls.Add(label);

                    pb.Location = new System.Drawing.Point(0, 0);
                    pb.Margin = new Padding(2);
                    pb.Name = dr["id"].ToString();
                    pb.Size = new Size(84, 120);
                    // A missing image file leaves the thumbnail blank but still clickable. When
                    // the box is disposed, the handler releases the loaded image and with it the
                    // file that Image.FromFile keeps open.
                    if(System.IO.File.Exists(dr["imagePath"].ToString()))
                    {
                        pb.Image = Image.FromFile(dr["imagePath"].ToString());
                        Image thumbnail = pb.Image;
                        pb.Disposed += delegate { thumbnail.Dispose(); };
                    }
                    pb.TabStop = false;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                    pb.Padding = new Padding(2);
                    // Every thumbnail shares one click handler, which reads the template id from
                    // the sender's Name.
                    pb.Click += new EventHandler(pictureBox1_Click);
                    flowLayoutPanel1.Controls.Add(pb);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 加载模板内容
        /// </summary>
        public void LoadTemp(string path,string phone,string address,string image,string hospital,string people)
        {
            // A missing template file returns before panel1 is cleared, so the report already
            // shown stays in place.
            if (!System.IO.File.Exists(path))
            {
                return;
            }
            try
            {
                // g is the form's screen Graphics. All text measuring here and in the print
                // handler uses it, not the printer's Graphics. The previous one is released first.
                if (g != null) g.Dispose();
                g = this.CreateGraphics();
                // Template items with their design coordinates. The list is walked twice below:
                // first to find the region anchors, then to create the controls.
                List<DrawItem> listItem = DrawHelper.GetDrawItem(path);
                // Old report controls are removed and released before rebuilding. Otherwise a
                // second template would be drawn over the first.
                while (panel1.Controls.Count > 0) panel1.Controls[0].Dispose();

                #region 检测字符个数 ，添加offset               
                // One row per test result, joined to its test. The first row supplies the header
                // fields such as pet and sample data, and every row adds to the result, explain,
                // meaning, lczz and zdsm texts.
                string sql = "select B.id,A.test_id,  A.project_name,A.serial_no, A.sample_no, A.barcode_val, A.pet_name, A.pet_age, A.pet_sex, A.pet_class,A.master_name, A.sample_type, A.res_desc, B.child_name,B.result_value,B.result_unit,B.reference_min,B.reference_max,A.start_time,A.end_time,A.tc_list,B.lczz,B.result,B.doctor,B.result_pd,B.lcyy,B.zdsm from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and B.id in (" + Ids + ")  ";
                if(!IsSingle)
                {
                    sql= "select B.id,A.test_id,  A.project_name,A.serial_no, A.sample_no, A.barcode_val, A.pet_name, A.pet_age, A.pet_sex, A.pet_class,A.master_name, A.sample_type,  A.res_desc,B.child_name,B.result_value,B.result_unit,B.reference_min,B.reference_max,A.start_time,A.end_time,A.tc_list,B.lczz,B.result,B.doctor,B.result_pd,B.lcyy,B.zdsm from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and A.test_id in (" + Ids + ")";
                }
                DataTable dt = MySqlHelper.GetDataSet(sql).Tables[0];
                // Grouped by project, serial number and tc_list, so there is one row per distinct
                // test project; each row becomes one chart and the row count becomes chartCount.
                string tablesql= "select  A.project_name,A.serial_no,A.tc_list from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and B.id in (" + Ids + ") group by A.project_name,A.serial_no,A.tc_list";
                if (!IsSingle)
                {
                    tablesql = "select  A.project_name,A.serial_no,A.tc_list from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and  A.test_id in (" + Ids + ")   group by A.project_name,A.serial_no,A.tc_list";
                }
                DataTable dtData = MySqlHelper.GetDataSet(tablesql).Tables[0];
                // Per-result rows for the result table. reference_data is "min-max", or a single
                // space when both bounds are 0.00, and the whole table goes to TableTemp.AddData.
                string chartSql = "select A.project_name,B.child_name,B.result_value,B.result_unit,case when CONCAT( B.reference_min,'-', B.reference_max  ) = '0.00-0.00'  then  ' '  else  CONCAT( B.reference_min,'-', B.reference_max  )   end as reference_data ,B.reference_min,B.reference_max from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and B.id in (" + Ids + ") ";
                if (!IsSingle)
                {
                    chartSql = "select A.project_name,B.child_name,B.result_value,B.result_unit,case when CONCAT( B.reference_min,'-', B.reference_max  ) = '0.00-0.00'  then  ' '  else  CONCAT( B.reference_min,'-', B.reference_max  )   end as reference_data ,B.reference_min,B.reference_max from sh_test_info_results B left join  sh_test_info A on A.test_id=B.test_id where is_del=0 and  A.test_id in (" + Ids + ") ";
                }
                DataTable dtChartData = MySqlHelper.GetDataSet(chartSql).Tables[0];
                // Each anchor starts at 842. An item is shifted by a region's growth only when its
                // own Y is greater than that region's anchor, so with no such item in the template
                // only items below 842 would be shifted.
                int resultPoint = 842;
                int tablePoint = 842;
                int offsetTable = 0;
                int offsetChart = 0;
                int offsetExplain = 842;//报告结果解释offset
                int offsetExplainText = 0;
                int offsetMeaning = 842;//报告结果解释dialog offset
                int offsetMeaningText = 0;
                int offsetResult = 842;//报告结果dialog offset
                int offsetResultText = 0;
                // Records the Y of the chart, the table and the three text-list labels. If a
                // template has several of one kind, the last one in the list sets the anchor.
                foreach (DrawItem item in listItem)
                {
                    if (item is DrawChart)
                    {
                        DrawChart dc = item as DrawChart;
                        resultPoint = dc.Location.Y;
                    }
                    else if (item is DrawTable)
                    {
                        DrawTable dt_draw = item as DrawTable;
                        tablePoint = dt_draw.Location.Y;
                    }
                    else if (item is DrawTableLable)
                    {
                        DrawTableLable dt_draw = item as DrawTableLable;
                        //如果是报告结果解释文本区域
                        if (dt_draw.TableText == "[Explain]")
                        {
                            offsetExplain = dt_draw.Location.Y;
                        }
                        if (dt_draw.TableText == "[Meaning]")
                        {
                            offsetMeaning = dt_draw.Location.Y;
                        }
                        if (dt_draw.TableText == "[Result]")
                        {
                            offsetResult = dt_draw.Location.Y;
                        }
                    }                    
                }
                string result = "";
                string lczz = "";
                string zdsm = "";
                List<string> explainLines = new List<string>();
                List<string> meaningLines = new List<String>();
                string tempName = "";
                foreach (DataRow dr in dt.Rows)
                {
                    // Arrow and comparison marks become spaces so the value can be compared with
                    // sh_result's bounds; for example "↑12.5" becomes " 12.5".
                    string value_tmp = dr["result_value"].ToString().Replace('↑', ' ').Replace('↓', ' ').Replace('>', ' ').Replace('<', ' ').Replace('=', ' ');
                    // Selects the interpretation rows for this result name where
                    // round(result_jgUp,3) is not above the value and round(result_jgDown,3) is
                    // above it or result_jgDown is empty. Both the name and the value are escaped
                    // because they are quoted in the SQL.
                    string comsql = "select distinct result_jgUp,result_jgDown,result_unit,result_type,result_jg,result_lcyy from sh_result where  proname =  '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(dr["child_name"].ToString()) + "' and   round(result_jgUp,3) <= '"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(value_tmp)+"'   and  ((round(result_jgDown,3) > '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(value_tmp) + "' ) or (result_jgDown =''))";
                    // Language filter: isChinese '0' is used when the UI is Chinese and '1'
                    // otherwise.
                    if(MessageWordsHelper.IsChinese)
                    {
                        comsql += " and isChinese = '0' ";
                    }
                    else
                    {
                        comsql += " and isChinese = '1' ";
                    }
                    DataTable ranges = MySqlHelper.GetDataSet(comsql).Tables[0];
                    string rowResult = "";
                   
                    // A "|" starts each new project except the first, and result is later split on
                    // it. Rows A1, A2, B1 give "A1:…A2:…|B1:…", so one project's rows stay in one
                    // piece that is measured and drawn as one block.
                    if (tempName!=dr["project_name"].ToString()&& tempName!="")
                    {                       
                        rowResult = "|";
                    }
                    tempName = dr["project_name"].ToString();
                    rowResult = rowResult+dr["child_name"].ToString()+":";
                    string cause = "";
                    // With several matching ranges each adds "type:conclusion" and its cause; with
                    // one range only the conclusion and a space are added. With no match the row
                    // adds just "name:" and no cause.
                    if (ranges.Rows.Count > 1)
                    {
                      foreach (DataRow item in ranges.Rows)
                        {
                            rowResult = rowResult + item["result_type"].ToString() + ":" + item["result_jg"].ToString();
                            cause = item["result_lcyy"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();

                            // Every matching row adds its clinical cause to meaningLines.
                            // Duplicates are removed only when the list is shown.
                            meaningLines.Add(cause);
                        }
                       
                        // Quotes and line breaks are removed so the accumulated text stays on one
                        // logical line until it is wrapped by width later.
                        result += rowResult.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    }
                    else
                    {
                        foreach (DataRow item in ranges.Rows)
                        {
                            rowResult = rowResult + item["result_jg"].ToString() + " ";
                            cause = item["result_lcyy"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                            meaningLines.Add(cause);
                        }                       
                        result += rowResult.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim()  ;
                    }
                    string conclusion = dr["result"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    // A blank per-result conclusion falls back to the test-level res_desc, so
                    // every result row always adds an "name:text" line to explainLines.
                    if (string.IsNullOrWhiteSpace(conclusion))
                    {                        
                        conclusion= dr["child_name"].ToString()+":"+dr["res_desc"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    }
                    else
                    {
                        conclusion = dr["child_name"].ToString() + ":" + dr["result"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    }
                    explainLines.Add(conclusion);                    
                    // lczz and zdsm gather all rows' values one after another with no separator;
                    // they fill the [lczz] and [Diagnosis_Explain] blocks.
                    lczz += dr["lczz"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    zdsm += dr["zdsm"].ToString().Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                }
                // Both counts are set even when zero. With no result rows nothing is built, and
                // panel1, already emptied above, stays blank.
                tableCount = dt.Rows.Count;
                chartCount = dtData.Rows.Count;
                if (tableCount > 0)
                {
                    // The first result row supplies every single-value placeholder such as pet
                    // name, times and doctor.
                    DataRow dr1 = dt.Rows[0];
                    #region 页面宽度控制变量
                    // Template coordinates use a page 595 wide and are multiplied by ratio. A page
                    // 827 wide gives ratio ≈ 1.39, so a template X of 100 becomes 139.
                    int width = printDocument1.DefaultPageSettings.Bounds.Width;
                    int standard_width = 595;//a4标准宽度
                    float ratio = (float)width / standard_width;
                    #endregion

                    #region 每增加一个图片增加的尺寸
                    // Chart rows are counted as ceil(chartCount / 3), and each row after the first
                    // adds 154. For example 7 charts give 3 rows and offsetChart 308.
                    double countDouble = chartCount / 3.0;
                    int chartRealCount = (int)Math.Ceiling(countDouble);
                    if (chartRealCount > 1)
                    {
                        offsetChart = offsetChart + (chartRealCount - 1) * 154;
                    }                   
                    #endregion

                    #region 每增加一个表格增加的尺寸
                    if (tableCount > 1)
                    {
                        // Each row after the first adds 25 / ratio, so that after the later
                        // multiply by ratio the table grows by about 25 panel pixels per row, the
                        // row pitch used when the table is printed. For 5 rows at ratio 1.39 this
                        // is (int)(100 / 1.39) = 71.
                        offsetTable = offsetTable + (int)((tableCount - 1) * 25 / ratio);
                    }                    
                    #endregion                    

                    #region 报告结果动态offset                    
                    // strList is used again to draw the [Result] block, so the height reserved
                    // here and the lines drawn later come from the same pieces.
                    var strList =  result.Split('|');                   
                    foreach (string item1 in strList)
                    {
                        string item=item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                        if(string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        // Measured with the form's Font on the screen Graphics. Lines = ceil(width
                        // / 734), and each line adds (int)(height + 1); a piece 1500 wide and 17.5
                        // high takes 3 lines and 54 px.
                        SizeF s1 = g.MeasureString(item, Font);
                        int realLine = (int)Math.Ceiling(s1.Width / 734);
                        offsetResultText += (int)(s1.Height + 1) * realLine;
                    }                                        
                    #endregion
                    #region 报告结果结论动态offset                    
                    // Explain lines reserve a fixed lineHeight each, whatever their width.
                    // Duplicates and blank lines take no space, as they are also skipped when
                    // drawn.
                    foreach (string item1 in explainLines.ToArray().Distinct().ToArray())
                    {
                        string item = item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        offsetExplainText += lineHeight;
                    }
                    #endregion

                    #region 报告结果结论动态offset                    
                    // Meaning lines are measured like the result pieces, as they can wrap;
                    // duplicates and blanks are skipped to match the drawing loop.
                    foreach (string item1 in meaningLines.ToArray().Distinct().ToArray())
                    {
                        string item = item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        SizeF s1 = g.MeasureString(item, Font);
                        int realLine = (int)Math.Ceiling(s1.Width / 734);
                        offsetMeaningText += (int)(s1.Height + 1) * realLine;
                    }                   
                    #endregion
                    
                    // The panel grows by the sum of all region offsets, scaled by ratio as the
                    // items they shift are. The export bitmap takes its height from this panel.
                    panel1.Height = 1111 + (int)((offsetChart + offsetTable + offsetExplainText + offsetMeaningText+ offsetResultText) * ratio);                    
                    #endregion
                    // Second pass that creates one control set per item. Each positioned item adds
                    // every region's growth whose anchor lies above it to its template Y, then the
                    // position is scaled by ratio. A text at Y 500 below a chart anchored at 300
                    // with offsetChart 154 lands at 654, then at 909 for ratio 1.39.
                    foreach (DrawItem item in listItem)
                    {
                        if (item is DrawText)
                        {
                            DrawText dt1 = item as DrawText;
                            Label label = new Label();
                            label.Text = dt1.Text;
                            label.Font = dt1.Font;
                            label.ForeColor = dt1.Color;
                            label.AutoSize = true;
                            label.BackColor = Color.Transparent;
                            int point_y = dt1.Location.Y;
                            // The test is strictly greater, so the anchor item itself is not moved
                            // by its own region's growth, only by regions above it.
                            if (dt1.Location.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dt1.Location.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if(dt1.Location.Y> offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dt1.Location.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dt1.Location.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            // Position is computed in template units first and scaled after, so
                            // the offsets above are also in template units.
                            label.Location = new Point(dt1.Location.X, point_y);
                            label.TabIndex = 100;                           
                            label.Size = new Size((int)(label.Size.Width * ratio), (int)(label.Size.Height * ratio));
                            label.Location = new Point((int)(label.Location.X * ratio), (int)(label.Location.Y * ratio));
                            panel1.Controls.Add(label);
                        }
                        //draw line
                        else if (item is DrawLine)
                        {
                            DrawLine dt1 = item as DrawLine;
                            // Lines become empty TitleTempShow bars; the page handler draws them
                            // as filled rectangles.
                            TitleTempShow bar = new TitleTempShow();
                            int point_y = dt1.Point1.Y;
                            if (dt1.Point1.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dt1.Point1.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if (dt1.Point1.Y > offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dt1.Point1.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dt1.Point1.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            // Using the smaller X, and moving up by Point2.Y − Point1.Y when that
                            // is negative, gives the same rectangle whatever order the two points
                            // were drawn in.
                            bar.Location = new Point(Math.Min(dt1.Point1.X, dt1.Point2.X), point_y + Math.Min(0, dt1.Point2.Y - dt1.Point1.Y));
                            int width1 = Math.Abs(dt1.Point2.X - dt1.Point1.X);

                            int height1 = Math.Abs(dt1.Point2.Y - dt1.Point1.Y);
                            // The longer axis sets the bar's length and the line width its
                            // thickness. Points (10,100) and (200,100) with width 1 give a 190×1
                            // bar.
                            if (width1 > height1)
                                bar.Size = new Size(width1, Convert.ToInt32(dt1.Width));
                            else
                                bar.Size = new Size(Convert.ToInt32(dt1.Width), height1);
                            bar.BackColor = dt1.Color;
                            bar.TabIndex = 0;
                            bar.SetText("");
                            bar.Size = new Size((int)(bar.Size.Width * ratio), (int)(bar.Size.Height * ratio));
                            bar.Location = new Point((int)(bar.Location.X * ratio), (int)(bar.Location.Y * ratio));
                            panel1.Controls.Add(bar);
                        }
                        else if (item is DrawImage)
                        {
                            DrawImage dt1 = item as DrawImage;
                            PictureBox pic = new PictureBox();                            
                           
                                // The logo comes from the template row's logo path when that file
                                // exists, otherwise from logo1.png in the working directory; if
                                // that is missing too, Image.FromFile throws and LoadTemp
                                // rethrows.
                                if (System.IO.File.Exists(image))
                                {
                                    pic.Image = Image.FromFile(image);
                                }
                            else
                            {
                                pic.Image = Image.FromFile("./logo1.png");
                            } 
                            Image picture = pic.Image;
                            // Releases the logo and its file when the box is disposed, which
                            // happens when panel1 is cleared for the next template.
                            pic.Disposed += delegate { picture.Dispose(); };
                            pic.Size = dt1.Size;
                            int point_y = dt1.Location.Y;
                            if (dt1.Location.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dt1.Location.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if (dt1.Location.Y > offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dt1.Location.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dt1.Location.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            pic.Location = new Point(dt1.Location.X, point_y);
                            pic.SizeMode = PictureBoxSizeMode.StretchImage;
                            pic.Size = new Size((int)(pic.Size.Width * ratio), (int)(pic.Size.Height * ratio));
                            pic.Location = new Point((int)(pic.Location.X * ratio), (int)(pic.Location.Y * ratio));
                            panel1.Controls.Add(pic);
                        }
                        else if (item is DrawTableLable)
                        {
                            DrawTableLable dt1 = item as DrawTableLable;
                            // The same region shifts as other items; the list blocks below then
                            // stack their lines from this shifted position.
                            int point_y = dt1.Location.Y;
                            if (dt1.Location.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dt1.Location.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if (dt1.Location.Y > offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dt1.Location.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dt1.Location.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            string str1 = dt1.Text;
                            int offDescribeY = lineHeight;
                            //如果是诊断结果文本
                            if (dt1.TableText == "[Result]")
                            {
                                Label heading = new Label();
                                heading.Location = new Point(dt1.Location.X, point_y);
                                heading.AutoSize = true;
                                heading.Size = new System.Drawing.Size(734, lineHeight);
                                heading.Text = str1;
                                heading.Font = dt1.Font;
                                heading.ForeColor = dt1.Color;
                                heading.BackColor = Color.Transparent;
                                heading.Size = new Size((int)(heading.Size.Width * ratio), (int)(heading.Size.Height * ratio));
                                heading.Location = new Point((int)(heading.Location.X * ratio), (int)(heading.Location.Y * ratio));
                                panel1.Controls.Add(heading);
                                heading.TabIndex = 0;
                                foreach (string item1 in strList)
                                {
                                    string text = item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                                    if (string.IsNullOrWhiteSpace(text))
                                    {
                                        continue;
                                    }
                                    // Wrapped at 734 for measuring; the page handler wraps the
                                    // text again at 718 while drawing.
                                    LabelControl labelDescribe = new LabelControl();
                                    SizeF s1 = g.MeasureString(text, dt1.Font);
                                    int realLine = (int)Math.Ceiling(s1.Width / 734);
                                    // Heights above 32767 would make Convert.ToInt16 throw, and
                                    // LoadTemp would rethrow.
                                    int realHeight = Convert.ToInt16((s1.Height + 1) * realLine);
                                    labelDescribe.set(dt1.Font, dt1.Color, text, 734, realHeight, realLine);
                                    labelDescribe.Location = new Point(dt1.Location.X, point_y);
                                    labelDescribe.TabIndex = 1;                                  
                                    // Width is scaled by ratio but height keeps the measured
                                    // value, matching the space that offsetResultText reserved.
                                    labelDescribe.Size = new Size((int)(labelDescribe.Size.Width * ratio), realHeight);                                    
                                    labelDescribe.Location = new Point((int)(labelDescribe.Location.X * ratio), (int)(labelDescribe.Location.Y * ratio) + offDescribeY);
                                    panel1.Controls.Add(labelDescribe);
                                    offDescribeY += realHeight + 3;
                                }
                            }
                            else if (dt1.TableText == "[Explain]")
                            {
                                //如果是报告解释文本
                                Label heading = new Label();
                                heading.Location = new Point(dt1.Location.X, point_y);                                
                                heading.AutoSize = true;
                                heading.Size = new System.Drawing.Size(734, lineHeight);
                                heading.Text = str1;
                                heading.Font = dt1.Font;
                                heading.ForeColor = dt1.Color;
                                heading.BackColor= Color.Transparent;
                                heading.TabIndex = 0;
                                heading.Size = new Size((int)(heading.Size.Width * ratio), (int)(heading.Size.Height * ratio));
                                heading.Location = new Point((int)(heading.Location.X * ratio), (int)(heading.Location.Y * ratio));
                                panel1.Controls.Add(heading);
                                // Distinct drops repeated conclusions, such as one res_desc shared
                                // by several results of a test.
                                foreach (string item1 in explainLines.ToArray().Distinct().ToArray())
                                {
                                    string text = item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                                    if (string.IsNullOrWhiteSpace(text) )
                                    {
                                        continue;
                                    }
                                    LabelControl labelDescribe = new LabelControl();
                                    SizeF s1 = g.MeasureString(text, dt1.Font);
                                    int realLine = (int)Math.Ceiling(s1.Width /  734);
                                    int realHeight = Convert.ToInt16((s1.Height + 1) * realLine);                                   
                                    labelDescribe.set(dt1.Font, dt1.Color, text,734,realHeight,realLine);                                    
                                    labelDescribe.Location = new Point(dt1.Location.X, point_y);
                                    labelDescribe.TabIndex = 0;
                                    labelDescribe.Size = new Size((int)(labelDescribe.Size.Width * ratio), realHeight); 
                                    labelDescribe.Location = new Point((int)(labelDescribe.Location.X * ratio), (int)(labelDescribe.Location.Y * ratio) + offDescribeY);
                                    panel1.Controls.Add(labelDescribe);
                                    offDescribeY += realHeight + 3;
                                }
                            }
                            else if (dt1.TableText == "[Meaning]")
                            {
                                //如果是报告解释文本
                                Label heading = new Label();
                                heading.Location = new Point(dt1.Location.X, point_y);
                                heading.AutoSize = true;
                                heading.Size = new System.Drawing.Size(734, lineHeight);
                                heading.Text = str1;
                                heading.Font = dt1.Font;
                                heading.ForeColor = dt1.Color;
                                heading.BackColor= Color.Transparent;
                                heading.TabIndex = 0;
                                heading.Size = new Size((int)(heading.Size.Width * ratio), (int)(heading.Size.Height * ratio));
                                heading.Location = new Point((int)(heading.Location.X * ratio), (int)(heading.Location.Y * ratio));
                                panel1.Controls.Add(heading);
                                // Each distinct clinical cause is drawn once, even if several
                                // results matched the same range row.
                                foreach (string item1 in meaningLines.ToArray().Distinct().ToArray())
                                {
                                    string text = item1.Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                                    if (string.IsNullOrWhiteSpace(text))
                                    {
                                        continue;
                                    }
                                    LabelControl labelDescribe = new LabelControl();
                                    SizeF s1 = g.MeasureString(text, dt1.Font);
                                    int realLine = (int)Math.Ceiling(s1.Width / 734);
                                    int realHeight = Convert.ToInt16((s1.Height + 1) * realLine);
                                    labelDescribe.set(dt1.Font,dt1.Color,text, 734, realHeight, realLine);
                                    labelDescribe.Location = new Point(dt1.Location.X, point_y);
                                    labelDescribe.TabIndex = 1;                                    
                                    labelDescribe.Size = new Size((int)(labelDescribe.Size.Width * ratio), realHeight);                                    
                                    labelDescribe.Location = new Point((int)(labelDescribe.Location.X * ratio), (int)(labelDescribe.Location.Y * ratio) + offDescribeY);
                                    panel1.Controls.Add(labelDescribe);
                                    offDescribeY += realHeight + 3;
                                }
                            }
                            else if (dt1.TableText == "[Diagnosis_Explain]")
                            {                              
                                // All rows' zdsm values are appended to the template text and
                                // wrapped as one block. Its height is not included in any region
                                // offset.
                                str1 += zdsm;
                                LabelControl labelDescribe = new LabelControl();
                                SizeF s1 = g.MeasureString(str1, dt1.Font);
                                int realLine = (int)Math.Ceiling(s1.Width / 734);
                                int realHeight = Convert.ToInt16((s1.Height + 1) * realLine);
                                labelDescribe.set(dt1.Font, dt1.Color, str1, 734, realHeight, realLine);
                                labelDescribe.Location = new Point(dt1.Location.X,point_y);
                                labelDescribe.TabIndex = 1;
                                // Unlike the list blocks above, this block's height is scaled by
                                // ratio.
                                labelDescribe.Size = new Size((int)(labelDescribe.Size.Width * ratio), (int)(labelDescribe.Size.Height * ratio));
                                labelDescribe.Location = new Point((int)(labelDescribe.Location.X * ratio), (int)(labelDescribe.Location.Y * ratio));
                                panel1.Controls.Add(labelDescribe);
                            }
                            else if (dt1.TableText == "[lczz]")
                            {                               
                                // Same handling as the diagnosis block, using the lczz values of
                                // all rows.
                                str1 += lczz;
                                LabelControl labelDescribe = new LabelControl();
                                SizeF s1 = g.MeasureString(str1, dt1.Font);
                                int realLine = (int)Math.Ceiling(s1.Width / 734);
                                int realHeight = Convert.ToInt16((s1.Height + 1) * realLine);
                                labelDescribe.set(dt1.Font, dt1.Color, str1, 734, realHeight, realLine);
                                labelDescribe.Location = new Point(dt1.Location.X, point_y);
                                labelDescribe.TabIndex = 1;
                                labelDescribe.Size = new Size((int)(labelDescribe.Size.Width * ratio), (int)(labelDescribe.Size.Height * ratio));
                                labelDescribe.Location = new Point((int)(labelDescribe.Location.X * ratio), (int)(labelDescribe.Location.Y * ratio));
                                panel1.Controls.Add(labelDescribe);
                            }
                            else
                            {
                                //其他静态文本
                                Label label = new Label();
                                label.Location = new Point(dt1.Location.X, point_y);
                                label.AutoSize = true;
                                // Width is capped at 734 so a long AutoSize label wraps instead of
                                // running off the page.
                                label.MaximumSize = new System.Drawing.Size(734, 800);
                                label.Font = dt1.Font;
                                label.ForeColor = dt1.Color;
                                label.BackColor = Color.Transparent;
                                if (dt1.TableText == "[EndTime]")
                                {
                                    // Single-value placeholders append the first result row's
                                    // column to the template text; a token that matches none
                                    // leaves the text as it is.
                                    str1 += dr1["end_time"].ToString();
                                }
                                if (dt1.TableText == "[serial_no]")
                                {
                                    str1 += dr1["serial_no"].ToString();
                                }
                                if (dt1.TableText == "[sample_no]")
                                {
                                    // A sample number of "0" is treated as absent and adds
                                    // nothing.
                                    if (dr1["sample_no"].ToString() != "0")
                                    {
                                        str1 += dr1["sample_no"].ToString();
                                    }
                                }
                                if (dt1.TableText == "[barcode_val]")
                                {
                                    str1 += dr1["barcode_val"].ToString();
                                }
                                if (dt1.TableText == "[pet_name]")
                                {
                                    str1 += dr1["pet_name"].ToString();
                                }
                                if (dt1.TableText == "[pet_age]")
                                {
                                    // pet_age is stored in months. For example, 27 gives 2 years
                                    // and 3 months: "2岁3月" or "2 Y3 M". An empty or non-numeric
                                    // age leaves the placeholder text without a value.
                                    int age;
                                    if (int.TryParse(dr1["pet_age"].ToString(), out age))
                                    {
                                        int years = (int)Math.Floor(age / 12.0);
                                        int months = age % 12;
                                        if (MessageWordsHelper.IsChinese)
                                            str1 += years.ToString() + "岁" + months.ToString() + "月";
                                        else
                                            str1 += years.ToString() + " Y" + months.ToString() + " M";
                                    }
                                }
                                if (dt1.TableText == "[master_name]")
                                {
                                    str1 += dr1["master_name"].ToString();
                                }
                                if (dt1.TableText == "[pet_sex]")
                                {
                                    // "1" maps to female and "0" to male in the UI language; any
                                    // other value adds nothing.
                                    if (dr1["pet_sex"].ToString() == "1")
                                    {
                                        if (MessageWordsHelper.IsChinese)
                                            str1 += "雌";
                                        else
                                            str1 += "Female";
                                    }
                                    if (dr1["pet_sex"].ToString() == "0")
                                    {
                                        if (MessageWordsHelper.IsChinese)
                                            str1 += "雄";
                                        else
                                            str1 += "Male";
                                    }
                                }
                                if (dt1.TableText == "[sample_type]")
                                {
                                    str1 += dr1["sample_type"].ToString();
                                }
                                if (dt1.TableText == "[test_time]")
                                {
                                    str1 += dr1["start_time"].ToString();
                                }
                                if (dt1.TableText == "[Inspection_time]")
                                {
                                    str1 += dr1["start_time"].ToString();
                                }
                                //物种
                                if (dt1.TableText == "[pet_type]")
                                {
                                    str1 += dr1["pet_class"].ToString();
                                }
                                if (dt1.TableText == "[Result]")
                                {
                                        str1 += result;
                                        label.AutoSize = true;
                                }
                                if (dt1.TableText == "[Explain]") 
                                {
                                    str1 += "\n\r";
                                    str1 += string.Join("\n\r", explainLines.ToArray().Distinct().ToArray());
                                    label.AutoSize = true;
                                }
                                if (dt1.TableText == "[Meaning]")
                                {
                                    str1 += "\n\r";
                                    str1 += string.Join("\n\r", meaningLines.ToArray().Distinct().ToArray());
                                    label.AutoSize = true;
                                }
                                if (dt1.TableText == "[print_time]")
                                {
                                    // The time is taken when LoadTemp builds the report, not when
                                    // the page is printed, so a preview opened later shows the
                                    // load time.
                                    str1 += DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                }
                                if (dt1.TableText == "[Inspection_time]")
                                {
                                    str1 += dr1["start_time"].ToString();
                                }
                                if (dt1.TableText == "[Inspection_people]")
                                {
                                    str1 += dr1["doctor"].ToString();
                                }
                                if (dt1.TableText == "[Checker]")
                                {
                                    str1 += dr1["doctor"].ToString();
                                }
                                if (dt1.TableText == "[phone]")
                                {
                                    str1 += phone;
                                }
                                if (dt1.TableText == "[contacts]")
                                {
                                    str1 += people;
                                }
                                if (dt1.TableText == "[Address]")
                                {
                                    str1 += address;
                                }
                                if (dt1.TableText == "[hospital_name]")
                                {
                                    str1 += hospital;
                                }
                                // Fixed 295 wide at X 150 before scaling, so its middle is 150 +
                                // 147.5 = 297.5, the centre of the 595 design width; MiddleCenter
                                // makes the page handler centre the text in that box.
                                if (dt1.TableText == "[hospital_center]")
                                {
                                    str1 += hospital;
                                    label.AutoSize = false;
                                    label.Size = new Size(295, dt1.Size.Height);
                                    label.Location = new Point(150, label.Location.Y);
                                    label.TextAlign = ContentAlignment.MiddleCenter;
                                    label.SendToBack();
                                }
                                label.Text = str1;
                                label.Size = new Size((int)(label.Size.Width * ratio), (int)(label.Size.Height * ratio));
                                label.Location = new Point((int)(label.Location.X * ratio), (int)(label.Location.Y * ratio));
                                panel1.Controls.Add(label);
                            }
                        }
                        //draw chart
                        else if (item is DrawChart)
                        {
                            DrawChart dc = item as DrawChart;
                            // Container for all charts, sized by its contents but capped at the
                            // template width times ratio and 900 tall.
                            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
                            flowLayoutPanel.Size = new System.Drawing.Size(100, 50);
                            flowLayoutPanel.MaximumSize = new Size((int)(dc.Size.Width * ratio), 900);
                            flowLayoutPanel.AutoSize = true;
                            flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
                            flowLayoutPanel.Padding = new System.Windows.Forms.Padding(0);                          
                            flowLayoutPanel.TabIndex = 1;
                            int point_y = dc.Location.Y;
                            if (dc.Location.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dc.Location.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if (dc.Location.Y > offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dc.Location.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dc.Location.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            // The location is shifted and scaled in one step, like the other
                            // items.
                            flowLayoutPanel.Location = new System.Drawing.Point((int)(dc.Location.X * ratio), (int)(point_y * ratio));
                            flowLayoutPanel.Size = new Size((int)(flowLayoutPanel.Size.Width * ratio), (int)(flowLayoutPanel.Size.Height * ratio));
                            panel1.Controls.Add(flowLayoutPanel);
                            // index only makes each chart name in the container different.
                            int index = 0;                            
                            foreach (DataRow dr in dtData.Rows)
                            {
                                ChartControl chart = new ChartControl();
                                chart.Name = "123" + index.ToString();
                                index++;
                                chart.Margin = new System.Windows.Forms.Padding(0);
                                chart.Padding = new System.Windows.Forms.Padding(0);
                                chart.Location = new System.Drawing.Point(0, 0);
                                // tc_list is read as a bracketed, comma-separated list. Brackets
                                // are trimmed and "0" entries skipped, and the kept values are
                                // numbered from 1. "[5,0,7]" gives positions [1,2] and values
                                // ["5","7"]; an entry " 0" with a space is kept.
                                string[] ss = dr["tc_list"].ToString().Trim('[').Trim(']').Split(',');
                                List<int> list = new List<int>();
                                List<string> slist = new List<string>();
                                int count = 1;
                                foreach (string s in ss)
                                {
                                    if (s == "0")
                                    {
                                        continue;
                                    }
                                    list.Add(count);
                                    slist.Add(s);
                                    count++;
                                }                               
                                // Each chart is titled with its project name and gets the
                                // template's colour, font and ratio before it is sized.
                                chart.SetData(dr["project_name"].ToString(), list, slist);
                                chart.SetColor(dc.Color);
                                chart.SetFont(dc.Font);
                                chart.SetRatio(ratio);
                                chart.Size = new Size((int)(chart.Size.Width * ratio), (int)(chart.Size.Height * ratio));
                                chart.Location = new System.Drawing.Point((int)(chart.Location.X * ratio), (int)(chart.Location.Y * ratio));
                                flowLayoutPanel.Controls.Add(chart);
                            }
                        }
                        else if (item is DrawTable)
                        {
                            DrawTable dt1 = item as DrawTable;
                            TableTemp tableTemp = new TableTemp();
                            // Starts 30 high at the template width. The width is scaled but the
                            // height is not, and the position is the template's own location
                            // scaled, with no region offsets added.
                            tableTemp.Size = new System.Drawing.Size(dt1.Size.Width, 30);
                            tableTemp.Location = dt1.Location;
                            tableTemp.Size = new Size((int)(tableTemp.Size.Width * ratio), tableTemp.Size.Height);
                            tableTemp.Location = new System.Drawing.Point((int)(tableTemp.Location.X * ratio), (int)(tableTemp.Location.Y * ratio));
                            tableTemp.SetColor(dt1.Color);
                            tableTemp.SetFont(dt1.Font);
                            tableTemp.SetRatio(ratio);
                            // TableTemp receives every result row from the chart query, reference
                            // text included.
                            tableTemp.AddData(dtChartData);
                            panel1.Controls.Add(tableTemp);                            
                        }
                        else if (item is DrawTitle)
                        {
                            // Titles become coloured bands whose text the page handler draws with
                            // the chosen alignment.
                            DrawTitle dt1 = item as DrawTitle;
                            TitleTempShow title = new TitleTempShow();
                            title.Size= dt1.Size;
                            int point_y = dt1.Location.Y;
                            if (dt1.Location.Y > resultPoint)
                            {
                                point_y = point_y + offsetChart;
                            }
                            if (dt1.Location.Y > tablePoint)
                            {
                                point_y = point_y + offsetTable;
                            }
                            if (dt1.Location.Y > offsetExplain)
                            {
                                point_y = point_y + offsetExplainText;
                            }
                            if (dt1.Location.Y > offsetMeaning)
                            {
                                point_y = point_y + offsetMeaningText;
                            }
                            if (dt1.Location.Y > offsetResult)
                            {
                                point_y = point_y + offsetResultText;
                            }
                            title.Location = new Point(dt1.Location.X, point_y);
                            title.BackColor = dt1.Color;
                            title.Font = dt1.Font;
                            title.SetFont(dt1.Font);
                            title.SetText(dt1.Text);
                            // The template's alignment value is cast straight to
                            // HorizontalAlignment, so it must use the same numbering.
                            title.SetType((HorizontalAlignment)dt1.Alig);
                            title.Size = new Size((int)(title.Size.Width * ratio), (int)(title.Size.Height * ratio));
                            title.Location = new Point((int)(title.Location.X * ratio), (int)(title.Location.Y * ratio));
                            panel1.Controls.Add(title);
                        }
                    }
                }
               
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 选择按钮
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The sender's Name holds the template id. Every thumbnail is reset, this pair is
            // highlighted, the template row is reread and panel1 is rebuilt by LoadTemp. If the
            // row is gone a data-error message is shown and the report is left as it was.
            // Controls.Find(...)[0] throws if no label of that name exists.
            try
            {
                PictureBox pb = (PictureBox)sender;
                string id = pb.Name;               
                SetBackColor();
                Label label = Controls.Find("lbl-" + id, true)[0] as Label;
                pb.BackColor = Color.FromArgb(73, 208, 203);
                label.ForeColor = Color.FromArgb(73, 208, 203);
                // The id is escaped because it is quoted in the SQL.
                string strsql = "select * from sh_template where id= '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(id.ToString()) + "'";
                using (MySql.Data.MySqlClient.MySqlDataReader rdr = MySqlHelper.ExecuteReader(strsql))
                {
                    if(rdr.Read())
                    {
                        string path = rdr["path"].ToString();
                        LoadTemp(path, rdr["phone"].ToString(), rdr["address"].ToString(), rdr["logopath"].ToString(), rdr["hospital"].ToString(), rdr["people"].ToString());
                        if (MessageWordsHelper.IsChinese)
                        {
                            label2.Text = rdr["name"].ToString() + "报告单";
                        }
                        else
                        {
                            label2.Text = rdr["name"].ToString() + "Report";
                        }
                    }
                    else
                    {
                        MessageShow messageshow = new MessageShow(MessageWordsHelper.DataErrorWordTip(), "");
                        messageshow.ShowDialog();
                    }                   
                }

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns every thumbnail and name label in flowLayoutPanel1 to white background and black
        /// text before one pair is highlighted.
        /// </summary>
        public void SetBackColor()
        {
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                c.BackColor = Color.White;
                c.ForeColor= Color.Black;
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Dispose followed by Close; both close buttons use the same pair of calls.
            this.Dispose();
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Draws the controls whose top lies in the current slice, from currentIndex × ratioHeight
        /// to the next multiple, moved up by that start. A control is placed by its top only, so
        /// one that crosses the slice end is drawn whole on the page where it starts. ratio is
        /// recomputed as in LoadTemp so the 535-wide table rules match the scaled table.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {               
                
                    int printableWidth = printDocument1.DefaultPageSettings.Bounds.Width;
                    int standard_width = 595;
                    float ratio = (float)printableWidth / standard_width;
                
                // Page count is the lowest control bottom divided by the page slice height,
                // rounded up. For example, maxHeight 2500 with ratioHeight 1161 gives ceil(2.15) =
                // 3 pages. Both values are set by print_show_Click, btn_Print_Click or
                // btn_export_Click before this handler runs, so it must only run through those.
                pageCount = (int)Math.Ceiling((double)maxHeight / ratioHeight);
                if (currentIndex < pageCount)
                    {
                    // Height left from this slice's start. Another page follows only while it
                    // exceeds one slice: maxHeight 2500 with slice 1161 leaves 2500, 1339 and then
                    // 178, so three pages are printed and currentIndex returns to 0.
                    int last = maxHeight - currentIndex * ratioHeight;

                    int pageStartY = currentIndex * ratioHeight;
                    foreach (Control c in panel1.Controls)
                    {
                        // Controls above this slice belong to earlier pages and those below to
                        // later ones.
                        if (c.Location.Y < currentIndex * ratioHeight || c.Location.Y > (currentIndex + 1) * ratioHeight)
                        {
                            continue;
                        }

                        if (c is Label && c.Parent.Equals(panel1))
                        {
                            Label label = c as Label;
                            float point_x = label.Location.X;
                            // Only centred labels, such as the hospital centre line, are moved to
                            // the middle of their box using the screen-measured text width.
                            if (label.TextAlign == ContentAlignment.MiddleCenter)
                            {
                                point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                            }
                            System.Drawing.Brush brush1 = new SolidBrush(label.ForeColor);
                            

                            e.Graphics.DrawString(label.Text, label.Font, brush1, point_x, label.Location.Y - pageStartY);
                        }
                        // Multi-line blocks are wrapped here rather than by the control. For each
                        // line the longest prefix whose measured width is at most 718 is drawn and
                        // the rest is carried on; when no break point is found the remainder is
                        // drawn and the loop stops. Lines are spaced by the text height plus 4 px.
                        if (c is LabelControl && c.Parent.Equals(panel1))
                        {
                            LabelControl label = c as LabelControl;
                            int point_y = 4;
                            //拿到labelmutiline中的字符串
                            string s = label.ShowText;
                            SolidBrush brush = new SolidBrush(label.GetColor());//画笔
                                                                                //StringFormat是绘制对象
                            StringFormat sft = new StringFormat();
                            // Length of the prefix drawn on the current line; it is set again each
                            // time a break point is found.
                            int mid = 1;//记录截取的字符串的中间数
                                        //MeasureString是测量文本的长度
                                        //size记录了文本半高，宽等均值
                            SizeF size = g.MeasureString(s, label.GetFont());
                            //lineWidth记录了当面Lable能放多少个文本
                            float lineWidth = 718f;
                            //lineCount是计算后的行数
                            int lineCount = (int)Math.Ceiling(size.Width / lineWidth);                            
                            int offlineY = Convert.ToInt16((size.Height + 1) * lineCount);
                            //此循环计算分割后的字符串是不是占在了一行
                            for (int i = 0; i < lineCount; i++)
                            {
                                int j = 0;
                                for (; j < s.Length; j++)
                                {
                                    string s2 = s.Substring(0, j);
                                    string s3 = s.Substring(0, j + 1);
                                    SizeF size2 = g.MeasureString(s2, label.GetFont());
                                    SizeF size3 = g.MeasureString(s3, label.GetFont());
                                    //当找到原字符串中长度是<=lineWidth，当原字符串中再添加一个字符串长度变大于lineWidth了就是截取的终点
                                    if ((size2.Width <= lineWidth) && (size3.Width > lineWidth))
                                    {
                                        mid = j;
                                        break;

                                    }
                                }
                                // The search reached the end without crossing 718, so the
                                // remaining text fits and finishes the block.
                                if (j == s.Length)
                                {
                                    e.Graphics.DrawString(s, label.GetFont(), brush, label.Location.X, label.Location.Y - pageStartY + Convert.ToInt16((size.Height) * i) + (i * point_y), sft);
                                    break;
                                }
                                string s1 = s.Substring(0, mid);//截取lineWidth长度的字符串
                                s = s.Substring(mid);//截取剩余的字符串
                                e.Graphics.DrawString(s1, label.GetFont(), brush, label.Location.X, label.Location.Y - pageStartY + Convert.ToInt16((size.Height) * i) + (i * point_y), sft);

                            }
                        }
                        // Bars and titles are clipped so their right edge stops at 827. A bar at X
                        // 700 and 200 wide is drawn 127 wide.
                        if (c is TitleTempShow && c.Parent.Equals(panel1))
                        {
                            TitleTempShow label = c as TitleTempShow;                           
                            string titleStr = label.GetText();
                            Brush brush1 = new SolidBrush(label.ForeColor);
                            Brush brush2 = new SolidBrush(label.BackColor);
                            int width = label.Width;
                            int point_x1 = label.Location.X + label.Width;
                            int width1 = 827;
                            if (point_x1 > width1)
                            {
                                width = width1 - label.Location.X;
                            }
                            Brush brush3 = new SolidBrush(Color.Black);
                            // A back colour whose Name is "ffffffff" gets only a 1 px black
                            // outline; any other colour fills the whole rectangle.
                            if (label.BackColor.Name!= "ffffffff")
                            {
                                e.Graphics.FillRectangle(brush2, label.Location.X, label.Location.Y - pageStartY, width,label.Height);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(brush3, label.Location.X, label.Location.Y - pageStartY, width,1);
                                e.Graphics.FillRectangle(brush3, label.Location.X, label.Location.Y- pageStartY + label.Height, width,1);
                                e.Graphics.FillRectangle(brush3, label.Location.X, label.Location.Y - pageStartY, 1, label.Height);                                
                                e.Graphics.FillRectangle(brush3, label.Location.X + width, label.Location.Y - pageStartY, 1, label.Height);
                            }
                            if (!string.IsNullOrWhiteSpace(titleStr))
                            {
                                float point_x = label.Location.X;
                                if (label.GetTextAlign() == ContentAlignment.MiddleCenter)
                                {
                                    point_x = point_x + label.Width / 2 - g.MeasureString(titleStr, label.Font).Width / 2;
                                }
                                if (label.GetTextAlign() == ContentAlignment.MiddleRight)
                                {
                                    point_x = point_x + label.Width- g.MeasureString(titleStr, label.Font).Width;
                                }                               
                                // Vertical centring: half of the space left after the measured
                                // text height is added to the bar's top.
                                float point_y1 = (label.Height - g.MeasureString(titleStr, label.Font).Height) / 2;
                                float point_y = label.Location.Y + point_y1 - pageStartY;
                                e.Graphics.DrawString(titleStr, label.Font, brush1, point_x, point_y);
                            }                            
                        }
                        // Pictures are captured at their control size with DrawToBitmap and drawn
                        // 1:1 at the page position.
                        if (c is PictureBox && c.Parent.Equals(panel1))
                        {                                
                                PictureBox picture = c as PictureBox;
                                Bitmap bitmap = new Bitmap(c.ClientRectangle.Width, c.ClientRectangle.Height);
                                picture.DrawToBitmap(bitmap, c.ClientRectangle);
                                e.Graphics.DrawImage(bitmap, new Rectangle(c.Location.X, c.Location.Y - pageStartY, bitmap.Width, bitmap.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);                           
                                bitmap.Dispose();
                        }
                        // The chart container is placed by its own top, so all its charts print on
                        // the page where it starts. Labels in each chart's first child are filled,
                        // centred and given 1 px black borders, and Chart controls are captured as
                        // bitmaps.
                        if (c is FlowLayoutPanel && c.Parent.Equals(panel1))
                        {
                            FlowLayoutPanel charts = c as FlowLayoutPanel;
                            foreach (Control c2 in charts.Controls)
                            {
                                int ofx = charts.Location.X + c2.Location.X;
                                int ofy = charts.Location.Y + c2.Location.Y;
                                if (c2 is ChartControl)
                                {
                                    foreach (Control c3 in c2.Controls[0].Controls)
                                    {
                                        if (c3 is Label)
                                        {
                                            Label label = c3 as Label;
                                            float point_x = label.Location.X + ofx;
                                            float point_y = label.Location.Y + ofy;
                                            Brush brush3 = new SolidBrush(Color.Black);                                            
                                            point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                                            point_y = point_y + label.Height / 2 - g.MeasureString(label.Text, label.Font).Height / 2 - pageStartY;
                                            Brush brush1 = new SolidBrush(label.ForeColor);
                                            Brush brush2 = new SolidBrush(label.BackColor);
                                            e.Graphics.FillRectangle(brush2, label.Location.X + ofx, label.Location.Y + ofy - pageStartY, label.Width,label.Height);
                                            e.Graphics.DrawString(label.Text, label.Font, brush1, point_x, point_y);                                           
                                            e.Graphics.FillRectangle(brush3, label.Location.X + ofx - 1, label.Location.Y + ofy - pageStartY, label.Width, 1);
                                            e.Graphics.FillRectangle(brush3, label.Location.X + ofx - 1, label.Location.Y + ofy - pageStartY + label.Height, label.Width, 1);
                                            e.Graphics.FillRectangle(brush3, label.Location.X + ofx - 1, label.Location.Y + ofy - pageStartY, 1, label.Height);
                                            e.Graphics.FillRectangle(brush3, label.Location.X + ofx +label.Width-1, label.Location.Y + ofy - pageStartY, 1, label.Height);
                                        }
                                        if (c3 is System.Windows.Forms.DataVisualization.Charting.Chart)
                                        {
                                            Bitmap bp = new Bitmap(c3.ClientRectangle.Width, c3.ClientRectangle.Height);
                                            c3.DrawToBitmap(bp, c3.ClientRectangle);
                                            e.Graphics.DrawImage(bp, new Rectangle(c3.Location.X + ofx, c3.Location.Y + ofy - pageStartY, bp.Width, bp.Height), new Rectangle(0, 0, bp.Width, bp.Height), GraphicsUnit.Pixel);
                                            bp.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                        // The table's grid is drawn first: tableCount + 1 rules 25 px apart
                        // starting 1 px above the top, a bottom rule, and verticals at fixed X
                        // offsets plus the right edge at 535 × ratio. Three rows give rules at −1,
                        // 24, 49 and 74.
                        if (c is TableTemp && c.Parent.Equals(panel1))
                        {
                            TableTemp table = c as TableTemp;
                            int dataOfsetX = table.Location.X;

                            int dataOfsetY = table.Location.Y;
                            Brush brush1 = new SolidBrush(Color.Black);
                            for (int i=0;i<=tableCount;i++)
                            {
                                e.Graphics.FillRectangle(brush1, dataOfsetX, table.Location.Y - pageStartY - 1+25*i, 535*ratio, 1);
                            }
                            e.Graphics.FillRectangle(brush1, dataOfsetX, table.Location.Y - pageStartY + table.Height, 535 * ratio, 1);
                            e.Graphics.FillRectangle(brush1, dataOfsetX, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+110, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+201, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+267, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+358, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+409, table.Location.Y - pageStartY, 1, table.Height);
                            e.Graphics.FillRectangle(brush1, dataOfsetX+535*ratio, table.Location.Y - pageStartY, 1, table.Height);
                            // Then the contents of the table's first child: centred header labels,
                            // TableChart bitmaps and the labels of each row panel, with their
                            // offsets added.
                            foreach (Control c2 in table.Controls[0].Controls)
                            {
                                if (c2 is Label)
                                {
                                    Label label = c2 as Label;
                                    float point_x = label.Location.X + dataOfsetX;
                                    float point_y = label.Location.Y + dataOfsetY;
                                   
                                    point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                                    point_y = point_y + label.Height / 2 - g.MeasureString(label.Text, label.Font).Height / 2 - pageStartY;
                                    Brush brush2 = new SolidBrush(label.ForeColor);
                                    Brush brush3 = new SolidBrush(label.BackColor);                                    
                                    e.Graphics.FillRectangle(brush3, label.Location.X + dataOfsetX, label.Location.Y + dataOfsetY - pageStartY, label.Width-2, label.Height-2);                                    
                                    e.Graphics.DrawString(label.Text, label.Font, brush2, point_x, point_y);

                                }
                                if (c2 is TableChart)
                                {
                                    Bitmap bp = new Bitmap(c2.ClientRectangle.Width, c2.ClientRectangle.Height);
                                    c2.DrawToBitmap(bp, c2.ClientRectangle);
                                    e.Graphics.DrawImage(bp, new Rectangle(c2.Location.X + dataOfsetX, c2.Location.Y + dataOfsetY - pageStartY, bp.Width, bp.Height), new Rectangle(0, 0, bp.Width, bp.Height), GraphicsUnit.Pixel);
                                    bp.Dispose();
                                }
                                if (c2 is TableLayoutPanel)
                                {
                                    TableLayoutPanel rows = c2 as TableLayoutPanel;
                                    int ofx = dataOfsetX + rows.Location.X;
                                    int ofy = dataOfsetY + rows.Location.Y;                                   
                                    foreach (Control c3 in rows.Controls)
                                    {
                                        if (c3 is Label)
                                        {
                                            Label label = c3 as Label;
                                            float point_x = label.Location.X + ofx;
                                            float point_y = label.Location.Y + ofy;
                                            point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                                            point_y = point_y + label.Height / 2 - g.MeasureString(label.Text, label.Font).Height / 2 - pageStartY;
                                            Brush brush2 = new SolidBrush(label.ForeColor);
                                            Brush brush3 = new SolidBrush(label.BackColor);
                                            e.Graphics.FillRectangle(brush3, label.Location.X + ofx, label.Location.Y + ofy - pageStartY-1, label.Width, label.Height);
                                            e.Graphics.DrawString(label.Text, label.Font, brush2, point_x, point_y);
                                        }                                       
                                    }
                                }
                            }
                        }
                    }
                    // More pages are requested only while the remaining height is greater than one
                    // slice.
                    if (last>ratioHeight)
                    {
                        currentIndex++;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                        currentIndex = 0;
                    }                    
                }
                else
                {
                    // Reached when no page is left for this index; printing stops and the index
                    // returns to the top.
                    e.HasMorePages = false;
                    currentIndex = 0;
                }                    
            }                      
            catch (Exception)
            {
                // The next print starts at the first page; the caller reports the error.
                currentIndex = 0;
                throw;
            }
        }

        /// <summary>
        /// Draws panel1's controls onto the given Graphics at their panel positions with no paging.
        /// The parameter hides the field g, so measuring also uses the Graphics passed in.
        /// Multi-line blocks are drawn with one DrawString call and bars are always filled.
        /// </summary>
        private void Draw(Graphics g)
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is Label && c.Parent.Equals(panel1))
                {
                    Label label = c as Label;
                    float point_x = label.Location.X;
                    if (label.TextAlign == ContentAlignment.MiddleCenter)
                    {
                        point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                    }
                    System.Drawing.Brush brush1 = new SolidBrush(label.ForeColor);
                    g.DrawString(label.Text, label.Font, brush1, point_x, label.Location.Y);
                }
                if (c is LabelControl && c.Parent.Equals(panel1))
                {                    
                    LabelControl label = c as LabelControl;
                    System.Drawing.Brush brush1 = new SolidBrush(label.ForeColor);
                    g.DrawString(label.ShowText, label.Font, brush1, label.Location.X, label.Location.Y);
                }
                if (c is TitleTempShow && c.Parent.Equals(panel1))
                {
                    TitleTempShow label = c as TitleTempShow;
                    string titleStr = label.GetText();                    
                    Brush brush1 = new SolidBrush(label.ForeColor);
                    Brush brush2 = new SolidBrush(label.BackColor);
                    int width = label.Width;
                    int point_x1 = label.Location.X + label.Width;
                    int width1 = 827;
                    if (point_x1 > width1)
                    {
                        width = width1 - label.Location.X;
                    }
                    g.FillRectangle(brush2, label.Location.X, label.Location.Y, width, label.Height);
                    if (!string.IsNullOrWhiteSpace(titleStr))
                    {
                        float point_x = label.Location.X;
                        if (label.GetTextAlign() == ContentAlignment.MiddleCenter)
                        {
                            point_x = point_x + label.Width / 2 - g.MeasureString(titleStr, label.Font).Width / 2;
                        }
                        if (label.GetTextAlign() == ContentAlignment.MiddleRight)
                        {
                            point_x = point_x + label.Width - g.MeasureString(titleStr, label.Font).Width;
                        }                       
                        float point_y1 = (label.Height - g.MeasureString(titleStr, label.Font).Height) / 2;
                        float point_y = label.Location.Y + point_y1;
                        g.DrawString(titleStr, label.Font, brush1, point_x, point_y);
                    }
                }
                if (c is PictureBox && c.Parent.Equals(panel1))
                {
                    Bitmap bitmap = new Bitmap(c.ClientRectangle.Width, c.ClientRectangle.Height);
                    c.DrawToBitmap(bitmap, c.ClientRectangle);
                    g.DrawImage(bitmap, new Rectangle(c.Location.X, c.Location.Y, bitmap.Width, bitmap.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                }
                if (c is FlowLayoutPanel && c.Parent.Equals(panel1))
                {
                    foreach (Control c2 in c.Controls)                    
                    {
                        if (c2 is Label)
                        {
                            Label label = c2 as Label;
                            float point_x = label.Location.X;
                            if (label.TextAlign == ContentAlignment.MiddleCenter)
                            {
                                point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                            }
                            System.Drawing.Brush brush1 = new SolidBrush(label.ForeColor);
                            Brush brush2 = new SolidBrush(label.BackColor);
                            g.FillRectangle(brush2, label.Location.X, label.Location.Y, label.Width, label.Height);
                            g.DrawString(label.Text, label.Font, brush1, point_x, label.Location.Y);
                        }
                        if (c is TableChart)
                        {
                            Bitmap bitmap = new Bitmap(c.ClientRectangle.Width, c.ClientRectangle.Height);
                            c.DrawToBitmap(bitmap, c.ClientRectangle);
                            g.DrawImage(bitmap, new Rectangle(c.Location.X, c.Location.Y, bitmap.Width, bitmap.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                        }
                    }
                }
                if (c is TableTemp && c.Parent.Equals(panel1))
                {                   
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is Label)
                        {
                            Label label = c2 as Label;
                            float point_x = label.Location.X;
                            if (label.TextAlign == ContentAlignment.MiddleCenter)
                            {
                                point_x = point_x + label.Width / 2 - g.MeasureString(label.Text, label.Font).Width / 2;
                            }
                            System.Drawing.Brush brush1 = new SolidBrush(label.ForeColor);
                            Brush brush2 = new SolidBrush(label.BackColor);
                            g.FillRectangle(brush2, label.Location.X, label.Location.Y, label.Width, label.Height);
                            g.DrawString(label.Text, label.Font, brush1, point_x, label.Location.Y);
                        }
                        if (c is TableChart)
                        {
                            Bitmap bitmap = new Bitmap(c.ClientRectangle.Width, c.ClientRectangle.Height);
                            c.DrawToBitmap(bitmap, c.ClientRectangle);
                            g.DrawImage(bitmap, new Rectangle(c.Location.X, c.Location.Y, bitmap.Width, bitmap.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The panel is rendered into a bitmap of the same size and saved as BMP. Setting maxHeight
        /// and ratioHeight to the bitmap height makes one page: for a height of 1500 the remaining
        /// height equals the slice, so no further page is requested and currentIndex returns to 0.
        /// Cancelling the folder dialog saves nothing.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = new Bitmap(panel1.ClientRectangle.Width, panel1.ClientRectangle.Height);
            // Mono's DrawToBitmap draws no child controls, so the page handler draws the report
            // on the bitmap as a single page as tall as the panel.
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.White);
            maxHeight = ratioHeight = bitmap.Height;
            // The page event arguments are built directly from the bitmap Graphics, so no print
            // job or printer is involved.
            printDocument1_PrintPage(printDocument1, new PrintPageEventArgs(graphics, panel1.ClientRectangle, panel1.ClientRectangle, printDocument1.DefaultPageSettings));
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "请选择文件路径";
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // The file name is the current tick count, so each export writes a new file in the
                // chosen folder.
                string path = folderDialog.SelectedPath + "/" + DateTime.Now.Ticks.ToString() + ".bmp";
                try
                {
                    bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                    MessageShow messageshow = new MessageShow(MessageWordsHelper.SaveSuccessWordTip(), "");
                    messageshow.ShowDialog();
                }
                catch (Exception)
                {
                    // A folder that cannot be written to is reported, not left to end the program.
                    MessageShow messageshow = new MessageShow(MessageWordsHelper.SaveFailWordTip(), "");
                    messageshow.ShowDialog();
                }
            }
            // Disposed on both the save and cancel paths; an exception before this point leaves
            // them undisposed.
            folderDialog.Dispose();
            graphics.Dispose();
            bitmap.Dispose();
        }



        /// <summary>
        /// The whole client area of the form, in the same coordinates as the mouse event positions.
        /// </summary>
        private Rectangle RecAdjustPostion
        {
            get { return new Rectangle(0, 0, this.Width, this.Height); }
        }

        /// <summary>
        /// Sets the slice height from the first page's bottom and then opens the preview, which
        /// runs the page handler for every page. An empty panel1 makes Max throw, and the error
        /// message is shown.
        /// </summary>
        private void print_show_Click(object sender, EventArgs e)
        {
            try
            {
                //获取打印框可打印区域大小
                int height = printDocument1.DefaultPageSettings.Bounds.Height;
                //计算maxHeight
                //图片中第一个y轴大于pointY的点，那他的Y轴值能整除ratioHeight就是分割线
                //根据当前纸张 sizeofHeight判断分割点
                int currentHeight = height;
                List<int> list = new List<int>();
                List<int> list2 = new List<int>();
                pointList.Clear();
                foreach (Control c in panel1.Controls)
                {                    
                    // For a control whose top lies within two lines (44 px) above the page bottom,
                    // candidate break points are added at its top and then every 22 px below it,
                    // one per chart plus one. pointList is static, so it is emptied first and
                    // candidates from earlier runs do not stay in the list.
                    if (c.Location.Y >= currentHeight - (lineHeight * 2) && c.Location.Y <= currentHeight)
                    {
                        for (int i = 0; i <= chartCount; i++)
                        {
                          pointList.Add(c.Location.Y + i * lineHeight);
                        }
                    }                        
                    
                    // True when the control's bottom reaches or passes the page bottom, that is
                    // when something crosses the first page break.
                    if (c.Location.Y >= currentHeight- c.Height)
                    {
                        list.Add(c.Location.Y);
                    }
                    list2.Add(c.Location.Y + c.Height);
                }
                if (list.Count> 0)
                {
                    // LastOrDefault takes the last candidate added that is not below the page, not
                    // the largest one. For page height 1169, a control at 1140 and 2 charts give
                    // 1140, 1162 and 1184, so the slice is 1161. With no candidate, 0 − 1 falls
                    // back to the full page height.
                    ratioHeight = pointList.LastOrDefault(n => n <= currentHeight) - 1;
                    if (ratioHeight<=0)
                        ratioHeight = currentHeight;
                }
                else
                {
                    ratioHeight = currentHeight;
                }                
                // Lowest bottom edge of any control, which sets how many slices are printed.
                maxHeight = list2.Max();
                // StandardPrintController prints without the default progress dialog.
                printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception)
            {
                MessageShow messageshow = new MessageShow("打印错误！", "");
                messageshow.ShowDialog();
            }
        }

        /// <summary>
        /// Same slice computation as print_show_Click, run only after the print dialog is accepted;
        /// cancelling does nothing.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on printDocument1, so the page height read next comes from the
                // settings chosen here.
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    //获取打印框可打印区域大小
                    int height = printDocument1.DefaultPageSettings.Bounds.Height;
                    //计算maxHeight
                    //图片中第一个y轴大于pointY的点，那他的Y轴值能整除ratioHeight就是分割线
                    //根据当前纸张 sizeofHeight判断分割点
                    int currentHeight = height;
                    List<int> list = new List<int>();
                    List<int> list2 = new List<int>();
                    pointList.Clear();
                    foreach (Control c in panel1.Controls)
                    {                        
                        if (c.Location.Y >= currentHeight - (lineHeight * 2) && c.Location.Y <= currentHeight)
                        {
                            for (int i = 0; i <= chartCount; i++)
                            {
                                pointList.Add(c.Location.Y + i * lineHeight);
                            }
                        }
                        if (c.Location.Y >= currentHeight - c.Height)
                        {
                            list.Add(c.Location.Y);
                        }
                        list2.Add(c.Location.Y + c.Height);
                    }
                    if (list.Count > 0)
                    {
                        ratioHeight = pointList.LastOrDefault(n => n <= currentHeight) - 1;
                        if (ratioHeight <= 0)
                            ratioHeight = currentHeight;
                    }
                    else
                    {
                        ratioHeight = currentHeight;
                    }
                    maxHeight = list2.Max();
                    printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
                    // Print returns once the pages are sent, and the success message is shown
                    // after it.
                    printDocument1.Print();
                    MessageShow messageshow = new MessageShow(MessageWordsHelper.PrintSuccessWordTip(), "");
                    messageshow.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageShow messageshow = new MessageShow("打印错误！", "");
                messageshow.ShowDialog();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
          
        }

        /// <summary>
        /// Builds the template list and the first report when the window loads; any exception from
        /// the queries goes back to the caller.
        /// </summary>
        private void PrintTemplate_Load(object sender, EventArgs e)
        {
            LoadTemplate();
        }

        /// <summary>
        /// Ends a drag started in Control_MouseDown and restores the cursor.
        /// </summary>
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            moving = false;
        }
        /// <summary>
        /// Mouse position at the press, in form client coordinates; each move compares the pointer
        /// against it.
        /// </summary>
        Point offset = new Point(0, 0);
        /// <summary>
        /// Starts a drag from any point on the form's own surface; child controls are not wired to
        /// these handlers.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            moving = true;
            offset = new Point(e.X, e.Y);
            width = this.Width;
            height = this.Height;
            if  (RecAdjustPostion.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.SizeAll;
            }        
        }
        /// <summary>
        /// True between mouse down and mouse up on the form.
        /// </summary>
        private bool moving = false;
        /// <summary>
        /// While dragging, the form moves by the pointer's distance from the press point. A press
        /// at (50,20) with the pointer now at (60,25) moves the form 10 right and 5 down, which
        /// puts the press point back under the pointer.
        /// </summary>
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            left = Left;
            top = Top;
            width = Width;
            height = this.Height;                    

            if (moving)
            {
                
                left = Location.X + (e.X - offset.X);
                top = Location.Y + (e.Y - offset.Y);
                this.SetBounds(left, top, width, height);
            }                                       
        }
        /// <summary>
        /// Form height kept for SetBounds during a drag; it is set on mouse down and on each move.
        /// </summary>
        int height = 0;  
    }
}
