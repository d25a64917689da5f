/*
 * Edits the two-dimensional domain definition of a flooding data container and keeps the domain
 * type and file paths in step with it. The domain type combo decides which detail control shows
 * (the grid editor for the three grid types, the mesh editor for Flexible), which file extension
 * applies and whether the fine grid row is visible. Paths typed, browsed or defaulted here are
 * written into the M21 container (grid and fine grid) or the M21FM container (mesh). Each write
 * detaches OnDomainFilePathChanged around the assignment, so only changes made elsewhere come back
 * through that handler to refresh the text boxes. FloodingManager and FloodingDataContainer must
 * be set before the control loads, because OnLoad reads the data container without a null check.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.Interface;
using System.Diagnostics;

namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    public partial class MeshGridDefinitionView : UserControl
    {

        #region private member variables...

        private IFloodingManager _floodingManager;
        private IMdfContainer _mdfContainer;
        private IGridContainer _gridContainer;
        private IM21ParamsContainer _m21ParamsContainer;
        private IM21FMParamsContainer _m21FMParamsContainer;
        private IFloodingDataContainer _floodingDataContainer;
        private string _projectFilePath;
        /// <summary>
        /// Extension used for the default domain file name: ".dfs2" for grid types and ".mesh" for
        /// Flexible, set each time the combo selection changes.
        /// </summary>
        private string _ext;
        /// <summary>
        /// Set at the end of the first OnLoad. It makes later OnLoad calls skip setup, and it stops
        /// combo changes made during setup from being written back to the data container.
        /// </summary>
        private bool _isLoaded;
        private ErrorProvider _errorProvider;

        #endregion

        #region Constructor(s)...

        public MeshGridDefinitionView()
        {
            // One provider serves every error icon in this control. Each handler clears it before
            // it sets a new error, so at most one message shows at a time.
            _errorProvider = new ErrorProvider();

            InitializeComponent();
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Write-only. The mesh generator is read from the value, so assigning null throws a
        /// NullReferenceException after the field and the grid detail have already been updated.
        /// </summary>
        public IFloodingManager FloodingManager
        {
            set
            {
                _floodingManager = value;
                gridDetail.FloodingManager = _floodingManager;
                meshDetail.MeshGenerator = value.MeshGenerator;
            }
        }

        public IFloodingDataContainer FloodingDataContainer
        {
            set
            {
                // Handlers are removed from the old container and its two parameter containers
                // before the fields are replaced. This relies on an earlier assignment having
                // filled those fields.
                if (_floodingDataContainer != null)
                {
                    _floodingDataContainer.Domain2DTypeChanged -= OnDomain2DTypeChanged;
                    _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                }
                _floodingDataContainer = value;

                // A null container is rejected with InvalidDataException after the field has been
                // overwritten. The old handlers are already detached by this point.
                if (_floodingDataContainer == null)
                {
                    throw new InvalidDataException(Properties.Resources.FloodingDataContainer_is_null);
                }

                _m21ParamsContainer = _floodingDataContainer.M21Container;
                _m21FMParamsContainer = _floodingDataContainer.M21FMContainer;
                _gridContainer = _floodingDataContainer.GridContainer; 

                _mdfContainer = _floodingDataContainer.MdfContainer;

                // The detail controls edit the container's definition objects directly, so changes
                // made in them reach the container without any copying.
                gridDetail.GridDef = _gridContainer.GridDefinition;
                meshDetail.MeshDef = _mdfContainer.MeshDefinition;
                // Removing each handler before adding it keeps exactly one subscription, even when
                // the same container is assigned twice.
                _floodingDataContainer.Domain2DTypeChanged -= OnDomain2DTypeChanged;
                _floodingDataContainer.Domain2DTypeChanged += OnDomain2DTypeChanged;
                _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                _m21FMParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                // Selecting the container's domain type can raise SelectedIndexChanged, which
                // refreshes the visible controls and the extension.
                this.cmbBoxDomainType.SelectedValue = _floodingDataContainer.Domain2DType;
            }
        }

        /// <summary>
        /// Set and get project file path
        /// </summary>
        public string ProjectFilePath
        {
            // Read by OnLoad to build default file names, and by both browse dialogs as their
            // starting folder. Setting it after load does not rebuild the defaults.
            get { return _projectFilePath; }
            set { _projectFilePath = value; }
        }
	
        #endregion

        #region Public Events...

        /// <summary>
        /// Raised after the generated mesh topology has been stored in the MDF container, with the
        /// mesh detail control as sender.
        /// </summary>
        public event EventHandler<DataEventArgs<IMeshTopoData>> MeshGenerationEnd;

        public event EventHandler<DataEventArgs<IGridTopoData>> GridGenerationEnd;

        /// <summary>
        /// Relayed unchanged from the grid detail control. This control does not act on it.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> ApplyGridExtent;

        #endregion

        #region override event(s)...

        protected override void OnLoad(EventArgs e)
        {
            if (!_isLoaded)
            {
                this.cmbBoxDomainType.DisplayMember = "Name";
                this.cmbBoxDomainType.ValueMember = "Value";
                // The choice list comes from the container's domain strings under the key
                // "IFloodingDataContainerDomain2DType". Binding it and setting SelectedValue raise
                // SelectedIndexChanged, which sets _ext before it is used below. Because _isLoaded
                // is still false, that handler does not write the type back.
                this.cmbBoxDomainType.DataSource = Utility.Choice.GetChoices(_floodingDataContainer.GetDomainValueStrings(typeof(IFloodingDataContainer).Name + "Domain2DType"));
                this.cmbBoxDomainType.SelectedValue = _floodingDataContainer.Domain2DType;
                //Reset exist Bathy File name
                if (!string.IsNullOrEmpty(_projectFilePath))
                {
                    string projectFolder = Path.GetDirectoryName(_projectFilePath);
                    string projName = Path.GetFileNameWithoutExtension(_projectFilePath);
                    // Undo recording is paused so that default paths filled in on load do not show
                    // up as user steps. It resumes at the end of this block.
                    _floodingManager.UndoManager.BeginDisableUndoRecord();
                    // Example: with project path C:\p\Proj.prj and _ext ".dfs2", this gives
                    // C:\p\Proj_Flooding\Proj.dfs2.
                    string pathName = projectFolder + Path.DirectorySeparatorChar + projName + "_Flooding" + Path.DirectorySeparatorChar + projName + _ext;

                    if (_floodingDataContainer.Domain2DType == Domain2DType.Flexible)
                    {
                        // A default is written only when no path is stored yet, so paths the user
                        // chose earlier survive a reload.
                        if (string.IsNullOrEmpty(_m21FMParamsContainer.MeshFilePath))
                        {
                            _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                            _m21FMParamsContainer.MeshFilePath = pathName;
                            _m21FMParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(_m21ParamsContainer.GridFilePath))
                        {
                            _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                            _m21ParamsContainer.GridFilePath = pathName;
                            _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                        }
                    }
                    //Reset Fine Bathy File name
                    textBoxFineGridFile.Text = projectFolder + Path.DirectorySeparatorChar + projName + "_Flooding" + Path.DirectorySeparatorChar + projName + "_Fine.dfs2";
                    // Every domain type numerically below Flexible is a grid type, and only those
                    // get a default fine grid path.
                    if (_floodingDataContainer.Domain2DType < Domain2DType.Flexible)
                    {
                        if (string.IsNullOrEmpty(_m21ParamsContainer.FineGridFilePath))
                        {
                            _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                            _m21ParamsContainer.FineGridFilePath = textBoxFineGridFile.Text;
                            _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                        }
                    }

                    _floodingManager.UndoManager.EndDisableUndoRecord();
                }

                //Reset path info
                if (_floodingDataContainer.Domain2DType == Domain2DType.Flexible)
                {
                    textBoxFileName.Text = _m21FMParamsContainer.MeshFilePath;
                }
                else
                {
                    textBoxFileName.Text = _m21ParamsContainer.GridFilePath;
                    textBoxFineGridFile.Text = _m21ParamsContainer.FineGridFilePath;
                }

                // Removing each handler before adding it prevents duplicate relays if the detail
                // controls were already subscribed.
                this.gridDetail.GridGenerationEnd -= new EventHandler<DataEventArgs<IGridTopoData>>(GridGenerationEndHandler);
                this.gridDetail.GridGenerationEnd += new EventHandler<DataEventArgs<IGridTopoData>>(GridGenerationEndHandler);
                this.gridDetail.ApplyGridExtent -= new EventHandler<DataEventArgs<int>>(ApplyGridExtentHandler);
                this.gridDetail.ApplyGridExtent += new EventHandler<DataEventArgs<int>>(ApplyGridExtentHandler);
                this.meshDetail.MeshGenerationEnd -= new EventHandler<DataEventArgs<IMeshTopoData>>(MeshGenerationEndHandler);
                this.meshDetail.MeshGenerationEnd += new EventHandler<DataEventArgs<IMeshTopoData>>(MeshGenerationEndHandler);

                _isLoaded = true;
            }

            base.OnLoad(e);
        }

        #endregion

        #region Private Event Handler(s)...

        /// <summary>
        /// Stores the generated grid topology in the grid container before re-raising. Subscribers
        /// therefore see the container already updated, and they receive the original sender.
        /// </summary>
        private void GridGenerationEndHandler(object sender, DataEventArgs<IGridTopoData> args)
        {
            _gridContainer.GridTopoData = args.Data;

            if (GridGenerationEnd != null)
            {
                GridGenerationEnd(sender, args);
            }
        }

        private void ApplyGridExtentHandler(object sender, DataEventArgs<int> args)
        {
            if (ApplyGridExtent != null)
            {
                ApplyGridExtent(sender, args);
            }
        }

        /// <summary>
        /// Same order as the grid handler: the mesh topology goes into the MDF container first,
        /// then MeshGenerationEnd is raised.
        /// </summary>
        private void MeshGenerationEndHandler(object sender, DataEventArgs<IMeshTopoData> args)
        {
            _mdfContainer.MeshTopoData = args.Data;
            if (MeshGenerationEnd != null)
            {
                MeshGenerationEnd(sender, args);
            }
        }

        /// <summary>
        /// Keeps the combo in line when the domain type is changed outside this control. This
        /// control's own changes never arrive here, because the combo handler detaches this handler
        /// while it writes.
        /// </summary>
        private void OnDomain2DTypeChanged(object sender, FloodingDataChangedEventArgs e)
        {
            this.cmbBoxDomainType.SelectedValue = _floodingDataContainer.Domain2DType;
        }

        /// <summary>
        /// The sender's type decides which container changed. For the M21 container, only value
        /// changes named GridFilePath or FineGridFilePath update a text box, and any other name is
        /// ignored.
        /// </summary>
        private void OnDomainFilePathChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (sender is IM21ParamsContainer)
            {
                if (e.Action == FloodingDataChangedAction.Value)
                {
                    switch (e.Name)
                    {
                        case "GridFilePath":
                            textBoxFileName.Text = _m21ParamsContainer.GridFilePath;
                            break;
                        case "FineGridFilePath":
                            textBoxFineGridFile.Text = _m21ParamsContainer.FineGridFilePath;
                            break;

                    }
                }
            }
            else
                if (sender is IM21FMParamsContainer)
                {
                    // For the mesh container, either a value action or the name MeshFilePath is
                    // enough to reload the mesh path.
                    if (e.Action == FloodingDataChangedAction.Value || e.Name == "MeshFilePath")
                    {
                        textBoxFileName.Text = _m21FMParamsContainer.MeshFilePath;
                    }
                }
        }

        #endregion

        #region Private Events handlers (control Event)...

        /// <summary>
        /// Handle if the domain type is changed
        /// </summary>
        private void cmbBoxDomainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bound ValueMember "Value" supplies the domain type as a boxed int.
            int domainType = (int)cmbBoxDomainType.SelectedValue;
            if (_isLoaded)
            {
                // The handler is detached while the type is written, so the container's change
                // event does not set the combo again from inside this handler.
                _floodingDataContainer.Domain2DTypeChanged -= OnDomain2DTypeChanged;
                _floodingDataContainer.Domain2DType = domainType;
                _floodingDataContainer.Domain2DTypeChanged += OnDomain2DTypeChanged;
            }

            // Each case sets the extension, shows the matching detail editor and toggles the fine
            // grid row. Only TwoDim shows the fine grid controls and renames the main path label
            // to the coarse grid label. Any other value leaves all of these unchanged.
            switch (domainType)
            {
                case Domain2DType.ZeroDim:
                case Domain2DType.OneDim:
                    _ext = ".dfs2";
                    meshDetail.Visible = false;
                    gridDetail.Visible = true;
                    gridDetail.Initialize(domainType, true);
                    labelFineGridFile.Visible = false;
                    textBoxFineGridFile.Visible = false;
                    btnFineFileBrowser.Visible = false;
                    btnFineGridEdit.Visible = false;
                    labelFileName.Text = Properties.Resources.LABEL_FILE_PATH;
                    break;

                case Domain2DType.TwoDim:
                    _ext = ".dfs2";
                    meshDetail.Visible = false;
                    gridDetail.Visible = true;
                    gridDetail.Initialize(domainType, true);
                    labelFineGridFile.Visible = true;
                    textBoxFineGridFile.Visible = true;
                    btnFineFileBrowser.Visible = true;
                    btnFineGridEdit.Visible = true;
                    labelFileName.Text = Properties.Resources.LABEL_COARSE_GRID_FILE;
                    break;

                case Domain2DType.Flexible:
                    _ext = ".mesh";
                    meshDetail.Visible = true;
                    gridDetail.Visible = false;
                    labelFineGridFile.Visible = false;
                    textBoxFineGridFile.Visible = false;
                    btnFineFileBrowser.Visible = false;
                    btnFineGridEdit.Visible = false;
                    labelFileName.Text = Properties.Resources.LABEL_FILE_PATH;
                    break;
            }

            // Without a manager, no undo scope can be opened, so the path synchronisation below is
            // skipped.
            if (_floodingManager == null)
                return;
            
            _floodingManager.UndoManager.BeginDisableUndoRecord();
            
            // A path already stored for the new type wins. Otherwise the typed path is carried
            // over with the new extension. Example: switching to Flexible with no mesh path stored
            // turns C:\p\Proj.dfs2 into C:\p\Proj.mesh and stores it as MeshFilePath. If both are
            // empty, nothing changes.
            if (domainType == Domain2DType.Flexible)
            {
                if (_m21FMParamsContainer != null)
                {
                    if (!string.IsNullOrEmpty(_m21FMParamsContainer.MeshFilePath))
                    {
                        textBoxFileName.Text = _m21FMParamsContainer.MeshFilePath;
                    }
                    else if (!string.IsNullOrEmpty(textBoxFileName.Text))
                    {
                        textBoxFileName.Text = Path.ChangeExtension(textBoxFileName.Text, _ext);

                        _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                        _m21FMParamsContainer.MeshFilePath = textBoxFileName.Text;
                        _m21FMParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                    }
                }
            }
            else
            {
                if (_m21ParamsContainer != null)
                {
                    if (!string.IsNullOrEmpty(_m21ParamsContainer.GridFilePath))
                    {
                        textBoxFileName.Text = _m21ParamsContainer.GridFilePath;
                    }
                    else if (!string.IsNullOrEmpty(textBoxFileName.Text))
                    {
                        textBoxFileName.Text = Path.ChangeExtension(textBoxFileName.Text, _ext);

                        _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                        _m21ParamsContainer.GridFilePath = textBoxFileName.Text;
                        _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                    }
                }
            }

            _floodingManager.UndoManager.EndDisableUndoRecord();
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            _errorProvider.Clear();

            string filter;
            // The file type filter follows the selected domain type. An unknown value returns
            // before any dialog is shown.
            int domainType = (int)cmbBoxDomainType.SelectedValue;

            switch (domainType)
            {
                case Domain2DType.ZeroDim:
                case Domain2DType.OneDim:
                case Domain2DType.TwoDim:
                    filter = Properties.Resources.GRID_FILE_FILTER;
                    break;
                case Domain2DType.Flexible:
                    filter = Properties.Resources.MESH_FILE_FILTER;
                    break;
                default:
                    return;
            }

            // A save dialog is used so the user can name a file that does not exist yet. The
            // suggested name drops the folder and extension of the current text.
            SaveFileDialog saveDialog = new SaveFileDialog
            {
                InitialDirectory = Path.GetDirectoryName(_projectFilePath),
                FileName = Path.GetFileNameWithoutExtension(textBoxFileName.Text),
                Filter = filter,
                FilterIndex = 1,
                RestoreDirectory = true

            };

            // On OK, the chosen path goes into both the text box and the matching container. The
            // handler is detached so the assignment does not update the text box a second time.
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = saveDialog.FileName; 
                
                if (domainType == Domain2DType.Flexible)
                {
                    _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21FMParamsContainer.MeshFilePath = textBoxFileName.Text;
                    _m21FMParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                }
                else
                {
                    _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21ParamsContainer.GridFilePath = textBoxFileName.Text;
                    _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                }
            }
            // The dialog is disposed on both OK and cancel.
            saveDialog.Dispose();
        }

        private void btnFineFileBrowser_Click(object sender, EventArgs e)
        {
            _errorProvider.Clear();

            string filter;
            int domainType = (int)cmbBoxDomainType.SelectedValue;
            // Only the TwoDim domain uses a fine grid, so for any other type the button does
            // nothing.
            if (domainType != Domain2DType.TwoDim)
            {
                return;
            }

            filter = Properties.Resources.GRID_FILE_FILTER;

            SaveFileDialog saveDialog = new SaveFileDialog
            {
                InitialDirectory = Path.GetDirectoryName(_projectFilePath),
                FileName = Path.GetFileNameWithoutExtension(textBoxFineGridFile.Text),
                Filter = filter,
                FilterIndex = 1,
                RestoreDirectory = true

            };

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFineGridFile.Text = saveDialog.FileName;
                _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                _m21ParamsContainer.FineGridFilePath = textBoxFineGridFile.Text;
                _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
            }
            saveDialog.Dispose();
        }

        /// <summary>
        /// Runs only after textBoxFileName_Validating has allowed focus to leave. It checks the
        /// path again, then stores it in the container for the current domain type.
        /// </summary>
        private void textBoxFileName_Validated(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            if (!IsValidPath(textBoxFileName.Text))
            {
                _errorProvider.SetError(textBoxFileName, Properties.Resources.INVALID_FILE_PATH);
                return;
            }

            int domainType = (int)cmbBoxDomainType.SelectedValue;

            switch (domainType)
            {
                case Domain2DType.ZeroDim:
                case Domain2DType.OneDim:
                case Domain2DType.TwoDim:
                    _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21ParamsContainer.GridFilePath = textBoxFileName.Text;
                    _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                    break;
                case Domain2DType.Flexible:
                    _m21FMParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21FMParamsContainer.MeshFilePath = textBoxFileName.Text;
                    _m21FMParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// This box has no Validating handler, so an invalid path shows the error icon but does not
        /// hold focus. A valid path is stored only while the type is TwoDim.
        /// </summary>
        private void textBoxFineGridFile_Validated(object sender, EventArgs e)
        {
            _errorProvider.Clear();
            if (!IsValidPath(textBoxFineGridFile.Text))
            {
                _errorProvider.SetError(textBoxFineGridFile, Properties.Resources.INVALID_FILE_PATH);
                return;
            }

            int domainType = (int)cmbBoxDomainType.SelectedValue;

            switch (domainType)
            {
                case Domain2DType.TwoDim:
                    _m21ParamsContainer.DomainFilePathChanged -= OnDomainFilePathChanged;
                    _m21ParamsContainer.FineGridFilePath = textBoxFineGridFile.Text;
                    _m21ParamsContainer.DomainFilePathChanged += OnDomainFilePathChanged;
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Check the file path validation
        /// </summary>
        private bool IsValidPath(string path)
        {
            // Anything shorter than a drive prefix such as "C:\" is rejected, and so are null and
            // empty strings.
            if (string.IsNullOrEmpty(path) || path.Length < 3)
            {
                return false;
            }
            // An absolute path of a system without drive letters passes when it holds no invalid character.
            if (Path.DirectorySeparatorChar == '/' && Path.IsPathRooted(path))
                return path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
            //Contains drive letter
            Regex driveCheck = new Regex(@"^[a-zA-Z]:\\$");
            // Example: "C:\data\a.dfs2" passes this check through its prefix "C:\". "C:/data" and
            // "\\srv\x" fail here.
            if (!driveCheck.IsMatch(path.Substring(0, 3)))
            {
                return false;
            }

            // The rest of the path is checked against the platform's invalid path characters plus
            // colon, slash, question mark, asterisk and double quote. Backslash is still allowed
            // as a folder separator.
            string strTheseAreInvalidFileNameChars = new string(Path.GetInvalidPathChars());
            //By default these characters is invalid, but here we can't confirm the file exist and should be determined by as a path when we use the builder, so we need remove of them
            strTheseAreInvalidFileNameChars += @":/?*""";

            Regex containsABadCharacter = new Regex("[" + Regex.Escape(strTheseAreInvalidFileNameChars) + "]");
            // Example: "D:\a:b.dfs2" fails because of the colon after the prefix, while
            // "D:\a\b.dfs2" passes.
            if (containsABadCharacter.IsMatch(path.Substring(3, path.Length - 3)))
            {
                return false;
            }

            return true;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // For the grid types, a missing file is first created from the grid definition, and
            // then whichever file exists is opened. If creation fails or is skipped, an error icon
            // appears on the button instead.
            int domainType = (int)cmbBoxDomainType.SelectedValue;
            switch (domainType)
            {
                case Domain2DType.ZeroDim:
                case Domain2DType.OneDim:
                case Domain2DType.TwoDim:
                    IGridDefinition gridDef = _floodingDataContainer.GridContainer.GridDefinition;
                    if (!File.Exists(textBoxFileName.Text))
                    {
                        // A file is created only for a valid grid. The array has one value per
                        // cell, all zero. Example: XPoints 11 and YPoints 6 give 10 × 5 = 50
                        // floats.
                        if (gridDef.IsGridValid)
                        {
                            int x = gridDef.XPoints - 1;
                            int y = gridDef.YPoints - 1;
                            float[] bathyArray = new float[x * y];

                            gridDef.CreateM21Bathymetry(textBoxFileName.Text, bathyArray, null, null);
                        }
                    }
                    if (File.Exists(textBoxFileName.Text))
                    {
                        // The file is opened with the program that the system associates with its
                        // extension.
                        Utility.SystemFile.Open(textBoxFileName.Text);
                    }
                    else
                    {
                        _errorProvider.SetError(btnEdit, Properties.Resources.EDIT_FILE_NOT_EXIST);
                    }

                    break;
                case Domain2DType.Flexible:
                    // For Flexible, a missing mesh file is exported from the stored mesh topology
                    // in binary mode before it is opened.
                    IMeshTopoData meshTopoData = _floodingDataContainer.MdfContainer.MeshTopoData;
                    if (!File.Exists(textBoxFileName.Text))
                    {
                        meshTopoData.ExportToMesh(textBoxFileName.Text, _floodingDataContainer.MdfContainer.MapProj, (int)MeshDefinionStorageMode.BinaryMode);
                    }
                    if (File.Exists(textBoxFileName.Text))
                    {
                        Utility.SystemFile.Open(textBoxFileName.Text);
                    }
                    else
                    {
                        _errorProvider.SetError(btnEdit, Properties.Resources.EDIT_FILE_NOT_EXIST);
                    }
                    break;
                default:
                    return;
            }

        }

        private void btnFineGridEdit_Click(object sender, EventArgs e)
        {
            // Builds a zero-filled array with one value per grid cell, as btnEdit_Click does. Both
            // the coarse path and the fine path are passed to the creation call, with the same
            // array for each, and only the fine file is then opened.
            IGridDefinition gridDef = _floodingDataContainer.GridContainer.GridDefinition;
            if (!File.Exists(textBoxFineGridFile.Text))
            {
                int x = gridDef.XPoints - 1;
                int y = gridDef.YPoints - 1;
                float[] bathyArray = new float[x * y];

                gridDef.CreateM21Bathymetry(textBoxFileName.Text, bathyArray, textBoxFineGridFile.Text, bathyArray);
            }
            if (File.Exists(textBoxFineGridFile.Text))
            {
                Utility.SystemFile.Open(textBoxFineGridFile.Text);
            }
            else
            {
                _errorProvider.SetError(btnFineGridEdit, Properties.Resources.EDIT_FILE_NOT_EXIST);
            }
        }

        /// <summary>
        /// Whe use validated event as much as possibly, but use effect the one when user changed the path in text box immediately, we also use validating event to resolve it
        /// </summary>
        /// <param name="sender">object of this event</param>
        /// <param name="e">event arguments</param>
        private void textBoxFileName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps focus in the text box until the path is valid. This also means the
            // Validated handler, which stores the path, runs only for paths that pass this check.
            _errorProvider.Clear();
            if (!IsValidPath(textBoxFileName.Text))
            {
                _errorProvider.SetError(textBoxFileName, Properties.Resources.INVALID_FILE_PATH);
                e.Cancel = true;
            }
        }

        #endregion
    }
}
