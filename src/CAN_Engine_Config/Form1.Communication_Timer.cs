using GLOBALS;
using INCOMING_MESSAGE_PARSER;
using MESSAGE_BUILDER;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Linq;


namespace CAN_Engine_Config
{
    partial class Form1
    {
        private void Set_DTCs_To_Ignore(ushort[] DataList)
        {
            int i;

            // First clear the list before showing the current data
            for(i = 0; i < DTC_To_Ignore_Grid.Rows.Count; ++i)
                DTC_To_Ignore_Grid.Rows[i].Cells[0].Value = "";

            if (DataList != null)
            {
                int total_dtc = DataList.Length;
                if (total_dtc > 0)
                {
                    // There is dtc's , show them
                    for (i = 0; i < DataList.Length; ++i)
                    {
                        ushort CURRENT_DTC = DataList[i];
                        
                        DTC_To_Ignore_Grid.Rows[i].Cells[0].Value = CURRENT_DTC.ToString("X");
                    }
                }
            }
        }

        private bool Set_Car_Type_In_Combo(UInt16 Car_Type_ID)
        {
            int i;

            // Find the match car type
            for (i = 0; i < Constants_Cars_List.Count; ++i)
                if (Constants_Cars_List[i].Car_ID == Car_Type_ID)
                    break;

            if (i < Constants_Cars_List.Count)
            {
                // Set the match car type to the combo
                CarsTypesComboBox.SelectedIndex = i;
                CarsTypesComboBox_SelectedIndexChanged(null, null);
                return true;
            }

            // No match found
            CarsTypesComboBox_SelectedIndexChanged(null, null);
            return false;
        }


        private void ProcessTest()
        {
            if (TestAllParametersTimer > 0)
                --TestAllParametersTimer;

            if (TestAllParametersTimer % 100 == 0 && TestAllParametersFlag==true)
            {
                int Timer = TestAllParametersTimer / 100;
                lblTestAllParametersStatus.Text = "Status: Test Page " + Convert.ToString(cbxSelectPages.SelectedIndex) + "/" + (cbxSelectPages.Items.Count - 1) + ", please wait... " + Convert.ToString(Timer);
            }
            if (CanIDXTimer > 0)
                --CanIDXTimer;

            if (CanIDXTimer % 100 == 0 && CanIDXFlag == true)
            {
                int Timer = (1600 - CanIDXTimer) / 100;
                lblTestCanIDXstatus.Text = "Sniffing the canbus " + Convert.ToString(Timer) + "/" + Convert.ToString(16) + ", please wait... ";
            }

            if (CanMSGXTimer > 0)
                --CanMSGXTimer;

            if (CanMSGXTimer % 100 == 0 && CanMSGXFlag == true)
            {
                int Timer = (1100 - CanMSGXTimer)/100;
                lblTestCanMSGXstatus.Text = "Sniffing the data "+ Convert.ToString(Timer)+"/"+Convert.ToString(11) + ", please wait... ";
            }

            if (TestDiagnosticsTimer > 0)
                --TestDiagnosticsTimer;

            if (TestDiagnosticsTimer == 0 && TestDiagnosticsFlag == true)
            {
                Reset_Communication_Variabels();
                Message_Builder.Fill_Commands_List_With_Get_Diagnostic_From_Device_Command_To_Send(Commands_List);
                if (Commands_List != null && Commands_List.Count > 0)
                    Set_Button_States(true);

                TestDiagnosticsTimer = 100;
            }


            if (TestAllParametersTimer==0 && TestAllParametersFlag==true)
            {
                foreach (DataGridViewRow r in Parameters_Grid.Rows)
                {
                    if (r.Visible)
                    {
                        try
                        {
                            Parameters_Grid[2, r.Index].Value = "0";
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                Update_Params_List(true);

                // Check if we are in the last page
                if (cbxSelectPages.Items.Count - 1 > cbxSelectPages.SelectedIndex)
                {
                    cbxSelectPages.SelectedIndex = cbxSelectPages.SelectedIndex+1;
                    lblTestAllParametersStatus.Text = "Status : Test Page " + Convert.ToString(cbxSelectPages.SelectedIndex) + ", please wait...";

                    foreach (DataGridViewRow r in Parameters_Grid.Rows)
                    {
                        if (r.Visible)
                        {
                            try
                            {
                                Parameters_Grid[2, r.Index].Value = "3";
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    Update_Params_List(true);
                    Send_All_Settings_To_Device_Button_Click(null, null);
                    TestAllParametersTimer = 1200;
                }
                else
                {
                    TestAllParametersFlag = false;
                    lblTestAllParametersStatus.Text = "";
                    cbxSelectPages.SelectedIndex = 0;
                    MessageBox.Show("Test Finished", "veltaNo Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


            }

            if (CanIDXTimer == 0 && CanIDXFlag == true)
            {
                CanIDXFlag = false;
                lblTestCanIDXstatus.Text = "";
                MessageBox.Show("Canbus IDX Timeout Without Response From Device", "veltaNo Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (CanMSGXTimer == 0 && CanMSGXFlag==true)
            {
                CanMSGXFlag = false;
                lblTestCanMSGXstatus.Text = "";
                MessageBox.Show("Canbus MSGX Timeout Without Response From Device", "veltaNo Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void On_Communication_Timer_Tick(object sender, EventArgs e)
        {
            // Process Leds
            Process_Leds();

            // Process test
            ProcessTest();

            // Handle the burn time
            if (SentBurnTimer > 0)
                --SentBurnTimer;

            if (Send_Version_Upgrade_Command == true)
            {
                // If we are in the middle of version upgrade , skip all the other commands and handle the version upgrade communication
                if (ENET3.Read_Data_From_Comm(PortConection))
                    Process_Recieved_Version_Upgrade_Message();
            }

            else
            {
                if (Commands_List != null && Commands_List.Count > 0)
                {
                    // Handle the timeout and retries
                    if (Send_Command_Timeout_Timer > 0)
                        --Send_Command_Timeout_Timer;

                    if (Send_Command_Timeout_Timer == 0)
                    {
                        if (Send_Command_Total_Retries <= 4)
                        {
                            // For version , we need to handle bit rate change
                            if ((Commands_List[0].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_STAR_LINK_DISABLE)
                                || (Commands_List[0].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_STAR_LINK_SET)
                                || (Commands_List[0].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_VERSION_INFO))
                            {
                                if((Send_Command_Total_Retries % 2) == 0)
                                    PortConection.BaudRate = 9600;
                                else
                                    PortConection.BaudRate = 57600;
                            }



                            // Try to send the command again
                            ENET3.Send_Command_To_Comm(PortConection, Commands_List[Commands_List_Position].Command_Data, (Star_Link_Type_Combo.SelectedIndex == 1 ? true : false));

                            // Start a requires responce timer
                            Send_Command_Timeout_Timer = 125;

                            // Update retries

                            ++Send_Command_Total_Retries;
                        }
                        else
                        {
                            // Cancel all communication
                            Reset_Communication_Variabels();

                            // Display a message
                            MessageBox.Show("No Respone From Unit Please Try To Reconnect", "Simple veltaNo Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            DisconnectButton_Click(null, null);
                            return;
                        }
                    }
                }


                // If recive valid ack move one step forward - send next packet
                if (ENET3.Read_Data_From_Comm(PortConection))
                {
                    ENET3_Manage.Process_Message_Result Result = Process_Recieved_Message(ENET3.Incoming_Data_Buffer);

                    switch (Result.Message_Result)
                    {
                        case (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED:
                        case (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT:
                            // Send Ack
                            if(Result.Message_Result==(byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED)
                                ENET3.Send_ACK_Or_NCK(PortConection, true);

                            // Remove the command from list
                            ++Commands_List_Position;

                            if (Commands_List_Position >= Commands_List.Count)
                            {
                                Reset_Communication_Variabels();
                                Set_Button_States(false);

                                // Display message
                                if(Result.Text_Result != "" && !TestAllParametersFlag && !CanIDXFlag && !CanMSGXFlag)
                                    MessageBox.Show(Result.Text_Result, "Simple veltaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // Update progress bar
                                int prog = (Commands_List_Position * 100) / Commands_List.Count;
                                Status_Label.Text = prog.ToString() + " % ";
                                Progress_Status_Bar.Value = prog;

                                // Reset the timeout
                                Send_Command_Timeout_Timer = 0;
                                Send_Command_Total_Retries = 0;
                            }
                            break;

                        // SOMETHING WRONG - ERROR MESSAGE
                        case (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT:
                        case (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_NCK:

                            // Send Ack if needed
                            if(Result.Message_Result== (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT)
                                ENET3.Send_ACK_Or_NCK(PortConection, true);

                            Reset_Communication_Variabels();
                            Set_Button_States(false);
                            MessageBox.Show(Result.Text_Result, "Simple veltaNo Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                        // NOT MATCH VALID MESSAGE - WAIT FOR NEXT PACKET
                        default:
                            break;
                    }
                }
            }
        }



        private ENET3_Manage.Process_Message_Result Process_Recieved_Message(List<Byte> Data_List)
        {
            ENET3_Manage.Process_Message_Result Result = new ENET3_Manage.Process_Message_Result();

            if (Commands_List != null && Commands_List.Count > 0
             && Commands_List_Position < Commands_List.Count)
            {
                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_VERSION_INFO)
                {
                    return Process_Recieved_Version_Information(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_CAN_ENGINE_PARAM)
                {
                    return Process_Recieved_Can_Engine_Parameters(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_CAN_ENGINE_EVENTS)
                {
                    return Process_Recieved_Can_Engine_Rules(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_CAN_ENGINE_OUTPUTS)
                {
                    return Process_Recieved_Can_Engine_Histograms(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_GENERAL_PARAMETERS)
                {
                    return Process_Recieved_Global_Parameters(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_DIAGNOSTIC_COMMAND)
                {
                    return Process_Recieved_Diagnostic_Message(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_VIN_COMMAND)
                {
                    return Process_Recieved_VIN_Number_Message(Data_List, true);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_DRIVER_ID_COMMAND)
                {
                    return Process_Recieved_DriverID_Message(Data_List, true);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_FAULT_CODES_PAGE)
                {
                    return Process_Recieved_Fault_Codes(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_READ_CAR_TYPE)
                {
                    return Process_Recieved_Car_Type(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_TEST_MINUS)
                {
                    return Process_Recieved_TestMinus_Message( Data_List );
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_ODOMETER)
                {
                    return Process_Recieved_Odometer_Message(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_TOTAL_TIME)
                {
                    return Process_Recieved_TotalTime_Message(Data_List);
                }

                if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_GET_TOTAL_FUEL)
                {
                    return Process_Recieved_TotalFuel_Message(Data_List);
                }


                


                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_CAN_ENGINE_PARAM)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Have Not Enough Room In Flash To Save All Parameters.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_CAN_ENGINE_EVENTS)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Have Not Enough Room In Flash To Save All Rules.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_CAN_ENGINE_OUTPUTS)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Have Not Enough Room In Flash To Save All Histograms.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_CAR_TYPE)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Update Car Type In Device.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Can't Set Car Type , Specific Car Type Is Not Supported In Device, Or Have Not Match Valid Parameters.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_GENERAL_PARAMETERS)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Error In Global Parameters Data.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_DTC_TO_IGNORE)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_DASHBOARD_PARAMETERS)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_DRIVER_ID_LIST)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Send All Settings To Device.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_DIAGNOSTICS_RESET)
                {

                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Reset Exist Fault Codes.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_DIAGNOSTICS_RESET_ALL)
                {

                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Reset DTC's From Car.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Can't Reset DTC's From Car No Connection To OBD";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_RESET_TO_DEFAULT)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Preform Reset To Device.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_REQUEST_CURRENT_VALUES)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Request Current Values.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_STAR_LINK_DISABLE)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Disabled Starlink For 4 Minutes.";
                        PortConection.BaudRate = 57600;
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_STAR_LINK_SET)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Enabled Starlink.";
                        PortConection.BaudRate = 9600;
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_FULL_SCAN_SERVER_NAME)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Preform Server Scan.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_CANIDX_NAME)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Preform Canbus IDX.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_MSGX_NAME)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Preform Canbus MSGX.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_ODOMETER)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Set Odometer.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_TOTAL_TIME)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Set Total Time.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_SET_TOTAL_FUEL)
                {
                    if (ENET3.Is_Ack_Recieved())
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Finished To Set Total Fuel.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }

                else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE_ENUM.COMAND_ENUM_Update_Dashboard)
                {
                    if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_BINARY_DATA_PROCCED;
                        Result.Text_Result = "Succsessfully Send Start Dashboard Command.";
                        return Result;
                    }
                    else if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_ERROR_WITH_TEXT;
                        Result.Text_Result = "Have No Dashboard Parameters Inside Unit.";
                        return Result;
                    }
                    else
                    {
                        Result.Message_Result = (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE;
                        Result.Text_Result = "";
                        return Result;
                    }
                }
                else
                {
                    return Result;
                }
            }
            // Check if some events data arrive and handle it
            if (Process_Recieved_Rules_Events(Data_List))
            {
                ENET3.Do_Init();
                return Result;
            }
            // Check if some events data arrive and handle it
            else if (Process_Recieved_Params_Events(Data_List))
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_Histograms_Last_Values(Data_List))
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_Fault_Codes(Data_List).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_VIN_Number_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_DriverID_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_ScanResult_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }

            else if (Process_Recieved_CanIDXResult_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }
            else if (Process_Recieved_CanMSGXResult_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;

            }
            else if (Process_Recieved_CanDisconnected_Message(Data_List, false).Message_Result == (byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT)
            {
                ENET3.Do_Init();
                return Result;
            }

            // RETURN NORMAL STATE
            return Result;
        }

        private void Process_Recieved_Version_Upgrade_Message()
        {
            if (ENET3.Incoming_Data_Buffer.Count == (int)IniFile.Version_Upgrade_Protocol_Responses.Version_Upgrade_Total_Response_Size)
            {
                // Get Block Result
                UInt16 Block_Res = (UInt16)(ENET3.Incoming_Data_Buffer[(int)IniFile.Version_Upgrade_Protocol_Responses.Version_Upgrade_Byte_Block_Result] << 8);
                Block_Res |= (UInt16)ENET3.Incoming_Data_Buffer[(int)IniFile.Version_Upgrade_Protocol_Responses.Version_Upgrade_Byte_Block_Result + 1];

                // Reset timeout comminication timers etc...
                ENET3.Do_Init();

                // First block received - Start version upgrade
                if (Block_Res == (UInt16)GLOBALS.Version_Upgrade_Protocol_Constants.Version_Upgrade_Block_First_Units)
                {
                    // Update GUI Parameters
                    Set_Button_States(true);

                    // Update Status Bar
                    Status_Label.Text = "Start Version Upgrade";

                    // Send block data
                    ENET3.Send_Version_Upgrade_Array(VERSION_UPGRADE.Get_Block_Data((UInt16)GLOBALS.Version_Upgrade_Protocol_Constants.Version_Upgrade_Block_First_Units, Vesrion_Upgrade_Section_Name), PortConection);
                }

                // If recieved the end block , burn is finished and we can reset the device like normal
                else if (Block_Res == (UInt16)GLOBALS.Version_Upgrade_Protocol_Constants.Version_Upgrade_Block_End)
                {
                    // Reset and reconnect to device
                    Reset_Communication_Variabels();
                    ENET3_Manage.Enet3_Manager enet3temp = this.ENET3;
                    enet3temp.Do_Init();
                    enet3temp.Process_Version_Upgrade_Protocol = false;
                    DisconnectButton_Click(null, null);
                    // Check the burn time
                    if(SentBurnTimer == 0)
                        MessageBox.Show("The version was successfully upgraded in the device.", "Simple veltaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Version has not upgraded, the file does not feet the HW or its the same version.", "Simple veltaNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Send block data
                    ENET3.Send_Version_Upgrade_Array(VERSION_UPGRADE.Get_Block_Data(Block_Res, Vesrion_Upgrade_Section_Name), PortConection);

                    // Update status bar
                    int status_temp = (int)VERSION_UPGRADE.Calculate_Progress_Percentage(Block_Res, Vesrion_Upgrade_Section_Name);

                    Progress_Status_Bar.Value = status_temp;
                    Status_Label.Text = status_temp.ToString() + " % ";
                }
            }
        }

        private ENET3_Manage.Process_Message_Result Process_Recieved_TestMinus_Message(List<byte> Data_List)
        {
            // Create Message Parser
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            if (Message_Parser.Check_If_Message_Is_Match((UInt16)GLOBALS.RESPONSE_TYPE_ENUM.RESPONSE_TYPE_RULE_EVENT_OCCUR, Data_List, (this.Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)))
            {
                // Send Ack
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                if (Message_Parser.Try_To_Parse_Message(Data_List, false, (this.Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)))
                {
                    if (Message_Parser.Binary_Result_List[0] == 1)
                        return new ENET3_Manage.Process_Message_Result((byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT, "Minus output activated", MessageBoxIcon.Information);
                    else
                        return new ENET3_Manage.Process_Message_Result((byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT, "Minus output not enabled in settings, please enbale it.", MessageBoxIcon.Information);
                }
            }
            // Return normal state
            return new ENET3_Manage.Process_Message_Result((byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE, "", MessageBoxIcon.Information);
        }
        private UInt32 Get_Data_From_List(List<byte> Data_List, int Start_Pos, int Total_Data_Bytes)
        {
            if (Data_List != null && (Total_Data_Bytes + Start_Pos - 1) < Data_List.Count)
            {
                UInt32 Result = 0;

                while (Total_Data_Bytes > 0)
                {
                    Result = (UInt32)(Result << 8);
                    Result += (UInt32)(Data_List[Start_Pos]);

                    ++Start_Pos;
                    --Total_Data_Bytes;
                }

                return (UInt32)Result;
            }

            return 0;
        }
        private ENET3_Manage.Process_Message_Result Process_Recieved_Odometer_Message(List<byte> Data_List)
        {
            // Create Message Parser
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            if (Message_Parser.Check_If_Message_Is_Match((UInt16)GLOBALS.RESPONSE_TYPE_ENUM.RESPONSE_TYPE_GET_ODOMETER, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                // Send Ack
                ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                if (Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                {
                    if (Message_Parser.Binary_Result_List.Count >= 4)
                    {
                        decimal Temp = (decimal)Get_Data_From_List(Message_Parser.Binary_Result_List, 0, 4);
                        // Display Value - need to handle resoultion in size
                        this.nudTotalOdometer.Value = Temp;

                        // Update that value recived-store the value
                        return new ENET3_Manage.Process_Message_Result((byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_SPECIAL_TEXT, "Got Odometer", MessageBoxIcon.Information);

                    }
                }
            }

            // Return normal state
            return new ENET3_Manage.Process_Message_Result((byte)ENET3_Manage.RESULT_TYPE_Enum.RESULT_ENUM_WRONG_TYPE, "", MessageBoxIcon.Information);
        }
    }
}
