/*
 * Loads a city file, plots the cities, and searches for a short closed tour through them with
 * either nearest-neighbour construction or an ant colony method, drawing the result into the
 * picture box. Opening a file fills CitiesPosition and the coordinate bounds; DrawCitiesPoints
 * then plots the cities and CalculateDistance builds the full distance matrix that both solvers
 * read. Each solver runs on a background thread held in thSolver and writes the shared fields
 * Path, TotalLength and CurrentTourLength. It reaches the controls only through ShowProcessing,
 * setBar, WriteProgressInfo and DrawPathsLines, which marshal onto the UI thread with Invoke. A
 * file has to be loaded before a solver starts, and StopSolver has to run before a new solver or a
 * new file replaces the shared arrays.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FENRINOR
{
    public partial class GUIForm : Form
    {
        //ACO参数
        //信息素浓度相对权重
        double a = 2.0;
        //可见性相对权重
        double B = 6.5;
        //信息素衰减度
        double p = 0.45;
        //最大运行次数
        int Tmax = 3000;
        //信息素衰减最小值
        double PheromoneMin = 0.00001;
        //信息素积累最大值
        double PheromoneMax = 30;

        //当前TSP最短长度
        double TotalLength = Double.PositiveInfinity;
        //ACO算法的堆栈，存储当前蚂蚁的解决方案
        int[,] AntGoal;
        //信息素矩阵
        double[,] TPheromone;
        //本次迭代来到城市i和移动到城市j的启发式因子等于城市距离倒数
        double[,] nij;
        //本次迭代蚂蚁新留下的信息素
        double[,] DeltaPheromone;
        //城市是否已经遍历
        int[,] IfCitiesVisited;
        //还没有遍历的城市
        int[,] CitiesToGo;
        //当前迭代每只蚂蚁路径的长度
        double[] ACOOptDistance;
        //上一次迭代的最短距离
        double CurrentTourLength = Double.PositiveInfinity;

        //蚂蚁个数
        int AntCount;
        //城市个数
        int CitiesNum;
        //城市矩阵
        double[,] CitiesPosition;
        //城市坐标X的范围值
        double[] PositionX;
        //城市坐标Y的范围值
        double[] PositionY;
        //存储当前最短路径
        int[] Path;
        //城市之间的距离矩阵
        double[,] CityDistance;
        //城市是否被遍历过
        int[] VisitedCity;
        //正在运行的求解线程
        volatile Thread thSolver;

        //构造函数
        public GUIForm()
        {
            // Creates the menu, picture box, labels and progress bar from the designer part; every
            // handler below reads or writes these controls, so this has to come first.
            InitializeComponent();
        }

        //工具栏菜单 打开文件
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //先配置当前内置参数
            labelName.Text = "";
            labelDimension.Text = "";
            labelOPTLength.Text = "";
            labelCurrentTourLength.Text = "";
            labelImprovement.Text = "";
            labelProgress.Text = "";
            //初始化打开文件的窗口
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only files with the .tsp extension are listed in the dialog.
            openFileDialog.Filter = "(*.tsp;)|*.tsp;";
            // The dialog starts in the TSP Files folder beside the executable; the user can still
            // browse elsewhere.
            openFileDialog.InitialDirectory = Application.StartupPath + "\\TSP Files";
            // The labels were blanked before the dialog opened, so cancelling leaves them empty
            // while the cities, distances and any running solver from the previous file stay in
            // place.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //先停止正在运行的求解线程，并清除它最后写下的显示
                StopSolver();
                labelCurrentTourLength.Text = "";
                labelImprovement.Text = "";
                // Index 0 holds the minimum and index 1 the maximum of each axis. The minimum
                // starts at Double.MaxValue so the first city replaces it; the maximum starts at
                // 0, so it stays 0 when every coordinate on that axis is negative. For x values 3,
                // 7 and 5 the range ends as {3, 7}.
                PositionX = new double[2] { Double.MaxValue, 0 };
                PositionY = new double[2] { Double.MaxValue, 0 };
                StreamReader sRead = new StreamReader(openFileDialog.FileName);
                string strText;
                //标记是否已经到了城市坐标位置
                String strFlag = "no";
                int iPosition = 0;
                // Reading stops at the end of the stream or at a line whose whole text is EOF, so
                // nothing after that marker is parsed.
                while ((strText = sRead.ReadLine()) != null && strText != "EOF")
                {
                    //对城市名字赋值
                    if (strText.Contains("NAME"))
                    {
                        // Takes the text after the first colon with its spaces kept, so "NAME :
                        // abc" shows " abc".
                        string[] result = strText.Split(':');
                        labelName.Text = result[1];
                    }
                    //对最优路径赋值
                    if (strText.Contains("Optimum"))
                    {
                        //注意中英文字符的宽度
                        int index = strText.IndexOf("is") + 2;
                        // IndexOf finds the first "is" anywhere in the line, even inside a longer
                        // word, and the label gets everything after it; for "Optimum value is 100"
                        // the label reads " 100".
                        labelOPTLength.Text = strText.Substring(index);
                    }
                    //对城市数量进行赋值
                    if (strText.Contains("DIMENSION"))
                    {
                        string[] result = strText.Split(':');
                        labelDimension.Text = result[1] + " cities";
                        // Trim strips the spaces around the count, so "DIMENSION : 5" gives 5. A
                        // non-numeric value makes Int32.Parse throw FormatException, which nothing
                        // in this handler catches.
                        CitiesNum = Int32.Parse(result[1].Trim());//去掉\r\n
                        //根据城市个数开辟相应的空间
                        CitiesPosition = new double[CitiesNum, 2];
                        // These arrays are allocated again on every DIMENSION line, so loading a
                        // new file replaces the previous cities, distances and tour instead of
                        // reusing them.
                        Path = new int[CitiesNum];
                        CityDistance = new double[CitiesNum, CitiesNum];
                        VisitedCity = new int[CitiesNum];
                        // The bar runs from 0 to the city count so that ShowProcessing(iPosition)
                        // during coordinate parsing, which reaches CitiesNum at the last city,
                        // stays inside the range.
                        setBar(0, CitiesNum);
                    }
                    //对城市坐标进行解析
                    if (strFlag == "yes")
                    {
                        // Splits on runs of spaces, so that with leading or repeated spaces field 0
                        // is still the node number and fields 1 and 2 are x and y.
                        string[] result = strText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        //X 坐标
                        CitiesPosition[iPosition, 0] = Double.Parse(result[1]);
                        //Y 坐标
                        CitiesPosition[iPosition, 1] = Double.Parse(result[2]);
                        //解析整个x轴范围
                        if (PositionX[0] > CitiesPosition[iPosition, 0])
                        {
                            PositionX[0] = CitiesPosition[iPosition, 0];
                        }
                        // The minimum and maximum checks are separate ifs, so the first city sets
                        // both ends: x = 3 turns {MaxValue, 0} into {3, 3}.
                        if (PositionX[1] < CitiesPosition[iPosition, 0])
                        {
                            PositionX[1] = CitiesPosition[iPosition, 0];
                        }
                        //解析整个y轴范围
                        if (PositionY[0] > CitiesPosition[iPosition, 1])
                        {
                            PositionY[0] = CitiesPosition[iPosition, 1];
                        }
                        if (PositionY[1] < CitiesPosition[iPosition, 1])
                        {
                            PositionY[1] = CitiesPosition[iPosition, 1];
                        }
                        // Cities are stored in file order; the node number in field 0 is not read,
                        // so a city's index is simply its line's position in the section.
                        iPosition++;
                        ShowProcessing(iPosition);
                    }
                    //判断文件是否解析到城市坐标
                    if (strText.Contains("NODE_COORD_SECTION"))
                    {
                        // The flag is raised after the coordinate check in the same pass, so the
                        // section heading itself is not parsed and the following line becomes city
                        // 0.
                        strFlag = "yes";
                    }
                }
                // Closes the file before the plot and the distance matrix are built from the
                // arrays just filled.
                sRead.Close();
                //绘制城市矩阵图
                DrawCitiesPoints();
                //计算城市之间的距离
                CalculateDistance();
            }
        }

        //计算城市之间的距离
        private void CalculateDistance()
        {
            //初始化进度条
            setBar(0, CitiesNum);
            // Fills the whole n×n matrix, both halves and the zero diagonal, with straight-line
            // distances; cities at (0,0) and (3,4) get 5 in both [0,1] and [1,0]. Both solvers
            // index this matrix by city number, so it must be complete before either starts.
            for (int iRow = 0; iRow < CitiesNum; iRow++)
            {
                for (int iCol = 0; iCol < CitiesNum; iCol++)
                {
                    //计算两个城市之间的欧氏距离
                    CityDistance[iRow, iCol] = Math.Sqrt(
                        (CitiesPosition[iRow, 0] - CitiesPosition[iCol, 0]) * (CitiesPosition[iRow, 0] - CitiesPosition[iCol, 0]) +
                        (CitiesPosition[iRow, 1] - CitiesPosition[iCol, 1]) * (CitiesPosition[iRow, 1] - CitiesPosition[iCol, 1]));
                }
                // One progress step per finished row, from 1 up to CitiesNum, matching the range
                // set just above.
                ShowProcessing(iRow + 1);
            }
        }


        //显示进度条
        public void ShowProcessing(int iBarValue)
        {
            // A call from a solver thread goes through Invoke, which blocks that thread until the
            // UI thread runs the update; this is why StopSolver keeps pumping messages while it
            // waits.
            if (progressBarTSP.InvokeRequired)
            {
                Action<int> actionDelegate = (iTemp) =>
                {
                    progressBarTSP.Value = iTemp;//进度条增加
                };
                // Only the marshalled path cuts the value down to Maximum. This matters in
                // ACOAlgorithm: GetOptDistance sets Maximum to CitiesNum − 1, and the ant loop
                // then reports iAnts + 1 up to CitiesNum, which is cut back to CitiesNum − 1.
                progressBarTSP.Invoke(actionDelegate, iBarValue > progressBarTSP.Maximum ? progressBarTSP.Maximum : iBarValue);//MAIN线程进度条增加
            }
            else
            {
                // On the UI thread the value is assigned as given, so callers there must keep it
                // between Minimum and Maximum themselves; the drawing methods set their ranges to
                // fit the values they report.
                progressBarTSP.Value = iBarValue;//进度条增加
            }
        }

        //初始化进度条的值
        public void setBar(int ValueMin, int ValueMax)
        {
            // Solver threads change the bar's range many times per iteration, each change
            // marshalled with Invoke and blocking until the UI thread applies it; Minimum is
            // assigned before Maximum in both paths.
            if (progressBarTSP.InvokeRequired)
            {
                Action<int, int> actionDelegate = (BarMin, BarMax) =>
                {
                    progressBarTSP.Minimum = BarMin;
                    progressBarTSP.Maximum = BarMax;
                };
                progressBarTSP.Invoke(actionDelegate, ValueMin, ValueMax); //MAIN线程进度条增加
            }
            else
            {
                progressBarTSP.Minimum = ValueMin;
                progressBarTSP.Maximum = ValueMax;
            }
        }

        //GUI窗口初始化函数
        private void GUIForm_Load(object sender, EventArgs e)
        {
            //配置当前内置参数
            labelName.Text = "";
            // Blanks the sample texts the designer puts in these labels, so nothing shows until a
            // file is opened.
            labelDimension.Text = "";
            labelOPTLength.Text = "";
            labelCurrentTourLength.Text = "";
            labelImprovement.Text = "";
            labelProgress.Text = "";
        }

        //绘制城市位置图函数
        private void DrawCitiesPoints()
        {
            //初始化进度条
            setBar(0, CitiesNum);
            // The only caller here is the open handler on the UI thread, which takes the direct
            // branch; both branches do the same drawing.
            if (CitiesInMap.InvokeRequired)
            {
                Action actionDelegate = () =>
                {
                    double width = CitiesInMap.Width;
                    double height = CitiesInMap.Height;
                    //设置开始点的坐标与结束点的坐标
                    double ScaleX = (width - 30) / (PositionX[1] - PositionX[0]);
                    double ScaleY = (height - 30) / (PositionY[1] - PositionY[0]);
                    //设置笔刷
                    SolidBrush sb = new SolidBrush(Color.Red);
                    // The previous bitmap is disposed before a new one is made, so repeated
                    // redraws do not keep old images alive; Image is cleared first so the box does
                    // not hold a disposed image.
                    if (CitiesInMap.Image != null) CitiesInMap.Image.Dispose();
                    CitiesInMap.Image = null;
                    Image img = new Bitmap(CitiesInMap.Width, CitiesInMap.Height);
                    Graphics g = Graphics.FromImage(img);
                    g.Clear(Color.White);
                    double x_image;
                    double y_image;
                    for (int iPosition = 0; iPosition < CitiesNum; iPosition++)
                    {
                        //计算城市映射到窗体中的坐标
                        x_image = (CitiesPosition[iPosition, 0] - PositionX[0]) * ScaleX;
                        // Bitmap rows grow downward, so a larger y is drawn lower in the box than
                        // a smaller one.
                        y_image = (CitiesPosition[iPosition, 1] - PositionY[0]) * ScaleY;
                        // Each city is a 5×5 dot whose top-left corner sits on the mapped point.
                        g.FillEllipse(sb, new RectangleF((float)x_image, (float)y_image, 5f, 5f));
                        ShowProcessing(iPosition + 1);
                    }
                    // The finished bitmap is handed to the picture box, which keeps it until the
                    // next redraw disposes it.
                    CitiesInMap.Image = img;
                    g.Dispose(); sb.Dispose();
                };
                CitiesInMap.Invoke(actionDelegate);
            }
            else
            {
                // Same drawing as the marshalled branch above, run directly when already on the UI
                // thread.
                double width = CitiesInMap.Width;
                double height = CitiesInMap.Height;
                //设置开始点的坐标与结束点的坐标
                double ScaleX = (width - 30) / (PositionX[1] - PositionX[0]);
                double ScaleY = (height - 30) / (PositionY[1] - PositionY[0]);
                //设置笔刷
                SolidBrush sb = new SolidBrush(Color.Red);
                if (CitiesInMap.Image != null) CitiesInMap.Image.Dispose();
                CitiesInMap.Image = null;
                Image img = new Bitmap(CitiesInMap.Width, CitiesInMap.Height);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                double x_image;
                double y_image;
                for (int iPosition = 0; iPosition < CitiesNum; iPosition++)
                {
                    //计算城市映射到窗体中的坐标
                    x_image = (CitiesPosition[iPosition, 0] - PositionX[0]) * ScaleX;
                    y_image = (CitiesPosition[iPosition, 1] - PositionY[0]) * ScaleY;
                    g.FillEllipse(sb, new RectangleF((float)x_image, (float)y_image, 5f, 5f));
                    ShowProcessing(iPosition + 1);
                }
                CitiesInMap.Image = img;
                g.Dispose(); sb.Dispose();
            }
        }

        //绘制城市线段图
        public void DrawPathsLines()
        {
            // Called from solver threads once a tour is ready; the whole redraw then runs on the
            // UI thread through Invoke while the solver that writes Path is blocked. Path must
            // hold a full permutation of city indices, since each entry indexes CitiesPosition.
            if (CitiesInMap.InvokeRequired)
            {
                Action actionDelegate = () =>
                {
                    double width = CitiesInMap.Width;
                    double height = CitiesInMap.Height;
                    //设置开始点的坐标与结束点的坐标
                    double ScaleX = (width - 30) / (PositionX[1] - PositionX[0]);
                    double ScaleY = (height - 30) / (PositionY[1] - PositionY[0]);
                    //设置笔刷
                    SolidBrush sb = new SolidBrush(Color.Red);
                    if (CitiesInMap.Image != null) CitiesInMap.Image.Dispose();
                    CitiesInMap.Image = null;
                    Image img = new Bitmap(CitiesInMap.Width, CitiesInMap.Height);
                    Graphics g = Graphics.FromImage(img);
                    g.Clear(Color.White);
                    // Inside the delegate setBar runs on the UI thread; this range fits
                    // ShowProcessing(iPosition), which runs from 0 to CitiesNum − 1.
                    setBar(0, CitiesNum - 1);
                    double x_image_L;
                    double y_image_L;
                    for (int iPosition = 0; iPosition < CitiesNum; iPosition++)
                    {
                        //计算城市映射到窗体中的坐标
                        x_image_L = (CitiesPosition[iPosition, 0] - PositionX[0]) * ScaleX;
                        y_image_L = (CitiesPosition[iPosition, 1] - PositionY[0]) * ScaleY;
                        g.FillEllipse(sb, new RectangleF((float)x_image_L, (float)y_image_L, 5f, 5f));
                        ShowProcessing(iPosition);
                    }
                    double x_image_from;
                    double y_image_from;
                    double x_image_to;
                    double y_image_to;
                    //笔是用来画图形的边框线条的
                    Pen p = new Pen(Color.Black, 1.0f);
                    // The edge loop reports iPaths from 1 to CitiesNum − 1, so the range starts at
                    // 1.
                    setBar(1, CitiesNum - 1);
                    // Draws the n − 1 edges between consecutive tour positions, looking each
                    // city's position up through Path. For Path {0, 2, 1} this draws 0–2 and 2–1.
                    for (int iPaths = 1; iPaths < CitiesNum; iPaths++)
                    {
                        x_image_from = (CitiesPosition[Path[iPaths - 1], 0] - PositionX[0]) * ScaleX;
                        y_image_from = (CitiesPosition[Path[iPaths - 1], 1] - PositionY[0]) * ScaleY;
                        x_image_to = (CitiesPosition[Path[iPaths], 0] - PositionX[0]) * ScaleX;
                        y_image_to = (CitiesPosition[Path[iPaths], 1] - PositionY[0]) * ScaleY;
                        g.DrawLine(p, new PointF((float)x_image_from, (float)y_image_from), new PointF((float)x_image_to, (float)y_image_to));
                        ShowProcessing(iPaths);
                    }
                    //绘制首位相连的点
                    x_image_from = (CitiesPosition[Path[0], 0] - PositionX[0]) * ScaleX;
                    y_image_from = (CitiesPosition[Path[0], 1] - PositionY[0]) * ScaleY;
                    x_image_to = (CitiesPosition[Path[CitiesNum - 1], 0] - PositionX[0]) * ScaleX;
                    y_image_to = (CitiesPosition[Path[CitiesNum - 1], 1] - PositionY[0]) * ScaleY;
                    g.DrawLine(p, new PointF((float)x_image_from, (float)y_image_from), new PointF((float)x_image_to, (float)y_image_to));
                    CitiesInMap.Image = img;
                    g.Dispose(); sb.Dispose(); p.Dispose();
                };
                CitiesInMap.Invoke(actionDelegate);
            }
            else
            {
                // Same drawing as the marshalled branch, for a call already on the UI thread.
                double width = CitiesInMap.Width;
                double height = CitiesInMap.Height;
                //设置开始点的坐标与结束点的坐标
                double ScaleX = (width - 30) / (PositionX[1] - PositionX[0]);
                double ScaleY = (height - 30) / (PositionY[1] - PositionY[0]);
                //设置笔刷
                SolidBrush sb = new SolidBrush(Color.Red);
                if (CitiesInMap.Image != null) CitiesInMap.Image.Dispose();
                CitiesInMap.Image = null;
                Image img = new Bitmap(CitiesInMap.Width, CitiesInMap.Height);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                setBar(0, CitiesNum - 1);
                double x_image;
                double y_image;
                for (int iPosition = 0; iPosition < CitiesNum; iPosition++)
                {
                    //计算城市映射到窗体中的坐标
                    x_image = (CitiesPosition[iPosition, 0] - PositionX[0]) * ScaleX;
                    y_image = (CitiesPosition[iPosition, 1] - PositionY[0]) * ScaleY;
                    g.FillEllipse(sb, new RectangleF((float)x_image, (float)y_image, 5f, 5f));
                    ShowProcessing(iPosition);
                }
                double x_image_from;
                double y_image_from;
                double x_image_to;
                double y_image_to;
                //笔是用来画图形的边框线条的
                Pen p = new Pen(Color.Black, 1.0f);
                setBar(1, CitiesNum - 1);
                for (int iPaths = 1; iPaths < CitiesNum; iPaths++)
                {
                    x_image_from = (CitiesPosition[Path[iPaths - 1], 0] - PositionX[0]) * ScaleX;
                    y_image_from = (CitiesPosition[Path[iPaths - 1], 1] - PositionY[0]) * ScaleY;
                    x_image_to = (CitiesPosition[Path[iPaths], 0] - PositionX[0]) * ScaleX;
                    y_image_to = (CitiesPosition[Path[iPaths], 1] - PositionY[0]) * ScaleY;
                    g.DrawLine(p, new PointF((float)x_image_from, (float)y_image_from), new PointF((float)x_image_to, (float)y_image_to));
                    ShowProcessing(iPaths);
                }
                //绘制首位相连的点
                x_image_from = (CitiesPosition[Path[0], 0] - PositionX[0]) * ScaleX;
                y_image_from = (CitiesPosition[Path[0], 1] - PositionY[0]) * ScaleY;
                x_image_to = (CitiesPosition[Path[CitiesNum - 1], 0] - PositionX[0]) * ScaleX;
                y_image_to = (CitiesPosition[Path[CitiesNum - 1], 1] - PositionY[0]) * ScaleY;
                g.DrawLine(p, new PointF((float)x_image_from, (float)y_image_from), new PointF((float)x_image_to, (float)y_image_to));
                CitiesInMap.Image = img;
                g.Dispose(); sb.Dispose(); p.Dispose();
            }
        }

        //更新迭代信息
        public void WriteProgressInfo(int iterationCount, double minimumLength)
        {
            //更新
            if (labelImprovement.InvokeRequired)
            {
                // The two labels are updated through separate Invoke calls; each blocks the solver
                // thread until its label is set.
                Action<int, double> actionDelegate = (iterationCountTemp, minimumLengthTemp) =>
                {
                    //更新优化程度
                    double Improvement = CurrentTourLength == Double.PositiveInfinity ? 0 : CurrentTourLength - minimumLengthTemp;
                    // The text has the form (t=iteration),improvement with the improvement rounded
                    // to a whole number by F0.
                    labelImprovement.Text = "(t=" + iterationCountTemp.ToString() + ")," + Improvement.ToString("F0");
                };
                labelImprovement.Invoke(actionDelegate, iterationCount, minimumLength); //MAIN线程更新值
            }
            else
            {
                //更新优化程度
                double Improvement = CurrentTourLength == Double.PositiveInfinity ? 0 : CurrentTourLength - minimumLength;
                labelImprovement.Text = "(t=" + iterationCount.ToString() + ")," + Improvement.ToString("F0");
            }
            //更新
            if (labelCurrentTourLength.InvokeRequired)
            {
                Action<double> actionDelegate = (OptLength) =>
                {
                    // A length of 0 leaves the label blank. During a greedy run the value passed
                    // is the length of the last step, not of a whole tour, until the final call
                    // sends the total.
                    labelCurrentTourLength.Text = OptLength == 0 ? "" : OptLength.ToString("F0");
                };
                labelCurrentTourLength.Invoke(actionDelegate, minimumLength); //MAIN线程更新值
            }
            else
            {
                labelCurrentTourLength.Text = minimumLength == 0 ? "" : minimumLength.ToString("F0");
            }
        }

        //关闭窗口前先停止正在运行的求解线程
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Waits for any running solver to end before the base closing logic runs, so the
            // solver's pending Invoke calls are handled while the form still exists.
            StopSolver();
            base.OnFormClosing(e);
        }

        //停止正在运行的求解线程：ACO 在本次迭代结束时退出；等待时继续处理它对界面的调用
        private void StopSolver()
        {
            // Clearing the field is the stop signal: ACOAlgorithm checks thSolver ==
            // Thread.CurrentThread before each iteration and leaves once it fails. GreedyAlgorithm
            // never checks, so it runs to its end. The local copy keeps the thread to wait on
            // after the field is cleared.
            Thread thRunning = thSolver;
            thSolver = null;
            // A plain Join would hang, because the solver spends much of its time blocked in
            // Invoke, which needs the UI thread free. Pumping messages with DoEvents lets those
            // calls finish until the thread ends.
            while (thRunning != null && thRunning.IsAlive)
            {
                Application.DoEvents();
            }
        }

        //工具栏菜单 退出
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit raises FormClosing for the open form, so OnFormClosing stops any solver first.
            Application.Exit();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Welcome to Jordan Vale's TSP Solver.");
        }

        //工具栏菜单 贪心算法按钮
        private void greedyAlgorithmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //还没有打开文件时没有可求解的城市
            if (CitiesNum == 0) return;
            //先停止正在运行的求解线程
            StopSolver();
            //重置界面的部分显示
            labelProgress.Text = "Greedy Progress";
            //重置当前总距离
            TotalLength = Double.PositiveInfinity;
            // CurrentTourLength is set infinite so the improvement shown for a greedy run stays 0.
            CurrentTourLength = Double.PositiveInfinity;
            //创建新线程
            thSolver = new Thread(new ThreadStart(GreedyAlgorithm));
            // A background thread does not keep the process running after the last form closes.
            thSolver.IsBackground = true;
            thSolver.Start();
        }

        //贪心算法
        private void GreedyAlgorithm()
        {
            // The tour is built in this local array and assigned to Path only at the end. Slot 0
            // is city 0, and -1 marks a slot not yet filled.
            int[] result = new int[CitiesNum];
            //声明局部变量最小距离
            double dDistanceMinimum = Double.PositiveInfinity;
            //初始化变量
            for (int i = 0; i < CitiesNum; i++)
            { Path[i] = 0; VisitedCity[i] = 0; result[i] = -1; }
            //设置第一位的位置为初始化位置
            result[0] = 0;
            //标记该城市已经被遍历过了
            VisitedCity[result[0]] = 1;
            //设置下一个城市
            int iNextP = result[0];
            //设置进度条
            setBar(1, CitiesNum - 1);
            //开始寻找，从起始城市出发
            for (int iCities = 1; iCities < CitiesNum; iCities++)
            {
                //首先初始化各参数，为以后的城市做决策
                dDistanceMinimum = Double.PositiveInfinity;
                //idistance 是不断更新的，这一步是遍历所有的城市的距离，然后遍历算出最小的一个
                for (int j = 0; j < CitiesNum; j++)
                {
                    //当当前城市遍历的下一个城市的距离比现在的最短距离小，并且该城市没有被遍历过
                    if (CityDistance[result[iCities - 1], j] < dDistanceMinimum && VisitedCity[j] == 0)
                    {
                        //迭代的下一个城市
                        iNextP = j;
                        //更新当前到达城市的的最短城市距离
                        dDistanceMinimum = CityDistance[result[iCities - 1], j];
                    }
                }
                // By this point iNextP is the unvisited city closest to the previous one; the
                // strict < keeps the lowest index among equal distances, so with distances 4, 2, 2
                // to cities 1, 2, 3 city 2 is taken. Progress reports steps 1 to CitiesNum − 1,
                // matching setBar(1, CitiesNum − 1).
                ShowProcessing(iCities);
                //标记当前城市已经被遍历
                VisitedCity[iNextP] = 1;
                //存储当前路径方案为，该城市的序号，固定的从位置收到迭代来到这儿
                result[iCities] = iNextP;
                //更新当前迭代信息
                WriteProgressInfo(iCities, dDistanceMinimum);
            }
            //更新当前的到最优解，求得最终的当前最短距离,首位相连得到最短路径
            TotalLength = 0;
            // Sums the n − 1 edges between consecutive slots, then the edge from the last city
            // back to the first is added below. For result {0, 2, 1} with edge lengths 2, 3 and 4
            // the total is 9.
            for (int i = 0; i < CitiesNum - 1; i++)
            {
                TotalLength += CityDistance[result[i], result[i + 1]];
            }
            TotalLength += CityDistance[result[CitiesNum - 1], result[0]];
            // Passes CitiesNum as the step count together with the full tour length, replacing the
            // step distance shown during the loop.
            WriteProgressInfo(CitiesNum, TotalLength);
            // Path now refers to the finished tour that DrawPathsLines reads.
            Path = result;
            //绘制最终走法
            DrawPathsLines();
        }

        //工具栏菜单 ACO算法按钮
        private void aCOAlgorithmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //还没有打开文件时没有可求解的城市
            if (CitiesNum == 0) return;
            //先停止正在运行的求解线程
            StopSolver();
            //重置界面的部分显示
            labelProgress.Text = "ACO Progress";
            //重置当前总距离
            TotalLength = Double.PositiveInfinity;
            // Same reset as the greedy handler; ACOAlgorithm then copies the best length into
            // CurrentTourLength at the start of each iteration.
            CurrentTourLength = Double.PositiveInfinity;
            //创建新线程
            thSolver = new Thread(new ThreadStart(ACOAlgorithm));
            // Only this thread passes the identity check in the ACO loop, and StopSolver clearing
            // thSolver ends it.
            thSolver.IsBackground = true;
            thSolver.Start();
        }

        //ACO算法函数
        private void ACOAlgorithm()
        {
            //蚂蚁个数
            AntCount = CitiesNum;
            // One ant per city. The pheromone and work arrays are created fresh on every run, so
            // nothing learned in a previous run carries over.
            TPheromone = new double[CitiesNum, CitiesNum];
            nij = new double[CitiesNum, CitiesNum];
            DeltaPheromone = new double[CitiesNum, CitiesNum];
            IfCitiesVisited = new int[AntCount, CitiesNum];
            CitiesToGo = new int[AntCount, CitiesNum];
            AntGoal = new int[AntCount, CitiesNum];
            ACOOptDistance = new double[AntCount];
            //初始化 信息素矩阵和启发式因子
            for (int iRow = 0; iRow < CitiesNum; iRow++)
            {
                for (int iCol = 0; iCol < CitiesNum; iCol++)
                {
                    // Every edge starts with pheromone 1, so the first choices are driven by
                    // distance alone.
                    TPheromone[iRow, iCol] = 1;
                    // The diagonal of nij stays 0; a city is never a candidate for itself because
                    // the city an ant stands on is already marked visited. Two cities at the same
                    // point have distance 0, and 1.0 / 0 gives positive infinity rather than an
                    // exception.
                    if (iRow != iCol)
                    {
                        // 由于两个城市之间的距离是不变的，所以这里计算距离的倒数将有利于缩小取值的范围，也可以自由定义
                        nij[iRow, iCol] = 1.0 / CityDistance[iRow, iCol];
                    }
                    DeltaPheromone[iRow, iCol] = 0;
                }
            }

            //初始化 路径矩阵和遍历城市标记矩阵
            for (int iAnts = 0; iAnts < AntCount; iAnts++)
            {
                //初始化各个蚂蚁的走法
                for (int iCities = 0; iCities < CitiesNum; iCities++)
                {
                    // -1 marks an empty slot; the fallback in AntSetOut tests for it to know the
                    // roulette picked nothing.
                    AntGoal[iAnts, iCities] = -1;
                    IfCitiesVisited[iAnts, iCities] = 0;
                }
                //设置第一位的城市开始位置
                AntGoal[iAnts, 0] = 0;
                //设置第一为的城市已经被遍历过了
                IfCitiesVisited[iAnts, 0] = 1;
            }

            //开始迭代计算最优解
            for (int iTimes = 1; iTimes <= Tmax && thSolver == Thread.CurrentThread; iTimes++)
            {
                //放置蚂蚁，产生的新的走法
                AntSetOut();
                //刷新了最短长度的蚂蚁标号，没有蚂蚁刷新时为 -1
                int iIndex = -1;
                //设置局部长度
                CurrentTourLength = TotalLength;
                //给每行产生的走法设置进度条
                setBar(0, AntCount);
                // TotalLength is the best length found in any iteration so far and is not reset
                // per iteration, so iIndex is set only when an ant beats every earlier tour; in an
                // iteration with no better ant, Path keeps the older best.
                for (int iAnts = 0; iAnts < AntCount; iAnts++)
                {
                    //求得当前蚂蚁的路径长度
                    ACOOptDistance[iAnts] = GetOptDistance(iAnts);
                    //进行评估的哪个蚂蚁最优解，比较算法的评估值
                    if (ACOOptDistance[iAnts] < TotalLength)
                    {
                        //当前最短长度值
                        TotalLength = ACOOptDistance[iAnts];
                        //当前最短长度蚂蚁的值
                        iIndex = iAnts;
                    }
                    //显示进度条
                    ShowProcessing(iAnts + 1);
                }
                //设置进度条
                setBar(0, CitiesNum);
                // The loop still runs when iIndex is -1, then only advancing the progress bar.
                for (int iCities = 0; iCities < CitiesNum; iCities++)
                {
                    //有蚂蚁刷新了最短长度时，将它的走法返回到堆栈，使 Path 总是已找到的最优解
                    if (iIndex >= 0) Path[iCities] = AntGoal[iIndex, iCities];
                    ShowProcessing(iCities + 1);
                }
                //调用信息素增长函数，增长蚂蚁路径上的信息素
                PheromoneIncreaseOnPath();
                //设置进度条
                setBar(0, CitiesNum);
                //迭代进行信息素更新
                for (int iCitiesRow = 0; iCitiesRow < CitiesNum; iCitiesRow++)
                {
                    // Evaporation and deposit: the new value is (1 − p)·τ + Δ, keeping 55% with p
                    // = 0.45. An edge with τ = 1 and Δ = 0.5 becomes 1.05; the result is then held
                    // between PheromoneMin and PheromoneMax.
                    for (int iCitiesCol = 0; iCitiesCol < CitiesNum; iCitiesCol++)
                    {
                        //更新信息素矩阵
                        TPheromone[iCitiesRow, iCitiesCol] = (1 - p) * TPheromone[iCitiesRow, iCitiesCol] + DeltaPheromone[iCitiesRow, iCitiesCol];
                        //本次的新信息素已经加入，清零后留给下一次迭代
                        DeltaPheromone[iCitiesRow, iCitiesCol] = 0;
                        //调整信息素在约束的范围内
                        if (TPheromone[iCitiesRow, iCitiesCol] < PheromoneMin) TPheromone[iCitiesRow, iCitiesCol] = PheromoneMin;
                        // The lower bound keeps unused edges from drifting toward 0 and their
                        // choice weight with them; the upper bound stops a few edges from taking
                        // nearly all of the weight.
                        if (TPheromone[iCitiesRow, iCitiesCol] > PheromoneMax) TPheromone[iCitiesRow, iCitiesCol] = PheromoneMax;
                    }
                    ShowProcessing(iCitiesRow + 1);
                }
                //设置进度条
                setBar(0, AntCount);
                for (int iAnts = 0; iAnts < AntCount; iAnts++)
                {
                    //刷新蚂蚁的方案和蚂蚁的遍历城市的信息
                    for (int iCities = 0; iCities < CitiesNum; iCities++)
                    {
                        // Clears every visited mark and every slot but the first, so the next
                        // AntSetOut starts each ant again from the city in slot 0, which is city
                        // 0.
                        IfCitiesVisited[iAnts, iCities] = 0;
                        if (iCities > 0)
                        {
                            AntGoal[iAnts, iCities] = -1;
                        }
                    }
                    //标记蚂蚁的起始城市已经被遍历
                    IfCitiesVisited[iAnts, AntGoal[iAnts, 0]] = 1;
                    ShowProcessing(iAnts + 1);
                }
                // Reports the iteration number and the best length found so far, then redraws
                // Path, which is that best tour.
                WriteProgressInfo(iTimes, TotalLength);
                DrawPathsLines();
            }
        }

        //根据实际情况放置蚂蚁
        private void AntSetOut()
        {
            //蚂蚁即将搜索到的城市的概率
            double dProbability = 0;//别的城市的留存的信息素的和
            double residue_pheromone = 0;//要去的城市的信息素
            double Probability_Condition = 0;
            //随机产生概率条件
            Random random = new Random((int)(DateTime.Now.Ticks) & 0xffff);
            //对于每个蚂蚁搜索城市的循环
            for (int iCities = 1; iCities < CitiesNum; iCities++)
            {
                //设置进度条
                setBar(0, AntCount);
                //对于每个蚂蚁的循环
                for (int iAnts = 0; iAnts < AntCount; iAnts++)
                {
                    //设置参数
                    dProbability = 0;//别的城市的留存的信息素的和
                    residue_pheromone = 0;//要去的城市的信息素
                    // A threshold in [0, 1) in steps of 1/3000; Next returning 1500 gives 0.5.
                    Probability_Condition = random.Next(3000) / 3000.0;

                    //对每个还没有访问过的城市，将dProbability = dProbability + (tij^a)*(nij^b)
                    for (int j = 0; j < CitiesNum; j++)
                        if (IfCitiesVisited[iAnts, j] == 0)
                        {
                            // Sums τ^a·η^B over the unvisited cities from the ant's current city,
                            // with a = 2 and B = 6.5, so distance weighs far more than pheromone;
                            // this total is the denominator of the roulette below.
                            try
                            {
                                //别的所有城市的上一次蚂蚁选择的的信息素的和
                                dProbability = dProbability + (Math.Pow(TPheromone[AntGoal[iAnts, iCities - 1], j], a) * Math.Pow(nij[AntGoal[iAnts, iCities - 1], j], B));
                            }
                            catch (Exception)
                            {
                                continue;//结束本次循环进入下一次循环
                            }
                        }
                    //此处dProbability作为转换公式的分母， 算法的主公式，当前城市到下一个城市的公式
                    for (int j = 0; j < CitiesNum; j++)
                    {
                        //如果此城市还没有访问过
                        if (IfCitiesVisited[iAnts, j] == 0)
                        {
                            // Roulette selection: the running share of each unvisited city is
                            // added until it passes the threshold. With weights 3 and 1 the shares
                            // are 0.75 and 0.25; a threshold of 0.8 skips the first, since 0.75 is
                            // not above it, and takes the second at 1.0.
                            try
                            {
                                //就上一个城市到下一个城市应该留的信息素
                                residue_pheromone = residue_pheromone + (Math.Pow(TPheromone[AntGoal[iAnts, iCities - 1], j], a) * Math.Pow(nij[AntGoal[iAnts, iCities - 1], j], B)) / dProbability;

                                //就上一个城市到下一个城市应该留的信息素的和大于前一次求解出来的随机数的时候，则说明该城市为本次选择的城市
                                if (residue_pheromone > Probability_Condition)
                                {
                                    //当前的城市选定
                                    IfCitiesVisited[iAnts, j] = 1;
                                    //进入路径矩阵中进行保存
                                    AntGoal[iAnts, iCities] = j;
                                    //成功跳出循环
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                continue;//结束本次循环进入下一次循环
                            }
                        }
                    }
                    //轮盘没有选中城市时（例如两个城市坐标相同，权重为 NaN），选最后一个还没有访问过的城市
                    for (int j = CitiesNum - 1; j >= 0 && AntGoal[iAnts, iCities] == -1; j--)
                    {
                        // Reached only while the slot is still empty; the scan runs from the top
                        // index down and stops once the slot is set, so it takes the highest-index
                        // unvisited city. It also covers a threshold the rounded running total
                        // never passed, so every slot holds a real city before lengths and
                        // deposits are computed.
                        if (IfCitiesVisited[iAnts, j] == 0)
                        {
                            IfCitiesVisited[iAnts, j] = 1;
                            AntGoal[iAnts, iCities] = j;
                        }
                    }
                    // Positions are the outer loop and ants the inner one, so all ants extend
                    // their tours one city at a time together, and the bar restarts for every
                    // position.
                    ShowProcessing(iAnts + 1);
                }
            }
        }

        //对所有蚂蚁访问过的路径增加信息素
        private void PheromoneIncreaseOnPath()
        {
            // Runs after every ant's length is stored in ACOOptDistance, since each deposit
            // depends on it.
            setBar(0, AntCount);
            //对每个蚂蚁在本次迭代中走过的路径增加新的信息素
            for (int iAnts = 0; iAnts < AntCount; iAnts++)
            {
                // Each ant adds 100 / L to every directed edge it walked, so shorter tours deposit
                // more: a tour of 9400 adds about 0.0106 per edge. Only the walked direction
                // [from, to] is credited, which is also the direction AntSetOut reads.
                try
                {
                    //相当于给上一次迭代的信息素
                    for (int j = 0; j < CitiesNum - 1; j++)
                    {
                        //按照该蚂蚁路径长度的倒数新增信息素
                        DeltaPheromone[AntGoal[iAnts, j], AntGoal[iAnts, j + 1]] = DeltaPheromone[AntGoal[iAnts, j], AntGoal[iAnts, j + 1]] + (100 / ACOOptDistance[iAnts]);
                    }
                    // The closing edge from the last city back to the start is credited the same
                    // way.
                    DeltaPheromone[AntGoal[iAnts, CitiesNum - 1], AntGoal[iAnts, 0]] = DeltaPheromone[AntGoal[iAnts, CitiesNum - 1], AntGoal[iAnts, 0]] + (100.0 / ACOOptDistance[iAnts]);
                }
                catch (Exception)
                {
                    // An ant whose deposit throws skips its progress step, and the next ant
                    // continues.
                    continue;
                }
                //显示进度
                ShowProcessing(iAnts + 1);
            }
        }

        //获取某一个蚂蚁的长度
        private double GetOptDistance(int antNo)
        {
            //声明局部变量
            double dTotalDistance = 0;
            //进度条设置
            setBar(0, CitiesNum - 1);
            //求得路径中每一个城市到下一个城市的距离之和
            for (int i = 0; i < CitiesNum - 1; i++)
            {
                // The bar is reset for every ant; this loop reports 1 to CitiesNum − 1.
                ShowProcessing(i + 1);
                // Sums the edges between consecutive slots, then the closing edge below returns to
                // the start; for the tour {0, 2, 1} with edges 2, 3 and 4 the length is 9.
                dTotalDistance += CityDistance[AntGoal[antNo, i], AntGoal[antNo, i + 1]];
            }
            dTotalDistance += CityDistance[AntGoal[antNo, CitiesNum - 1], AntGoal[antNo, 0]];
            return dTotalDistance;
        }
    }
}
